/*
 * Runs a puzzle window where each click on a sheep hops it 30 units sideways with a sound: sheep 1
 * and 2 move right, sheep 3 and 4 move left. Once all four are far enough out, clicking the cat
 * image1 slides it up the canvas and hides the mancare1 image. The catMoved flag stops that
 * animation from starting twice until button1 resets the positions. Moves are animated on the UI
 * thread through DoEvents, which lets the window redraw between steps. Trees and the lake play
 * sounds on hover, and other buttons open another level or the main window and close this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for Level5.xaml
    /// </summary>
    public partial class Level5 : Window
    {
        /// <summary>
        /// True from the moment the cat animation starts until button1_Click resets the level.
        /// </summary>
        bool catMoved;
        AppTools tools;
        public Level5()
        {
            InitializeComponent();
            tools = new AppTools();
            catMoved = false;
        }

        private void imgSheep4_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
        /// <summary>
        /// Flushes pending dispatcher work above Background priority, including rendering, then
        /// blocks the UI thread for d milliseconds; exceptions are ignored.
        /// </summary>
        public void DoEvents(int d)
        {
            try
            {
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                                                      new System.Threading.ThreadStart(delegate { }));
                System.Threading.Thread.Sleep(d);
            }
            catch
            {
            }
        }
        private void imgSheep1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveRight(imgSheep1);
        }
        /// <summary>
        /// Hops the element right along a small arch: left +10, top -10, left +10, left +10, top
        /// +10. Each call therefore nets +30 on left and no change on top, with a 20 ms pause after
        /// every step.
        /// </summary>
        public void MoveRight(UIElement image)
        {
            tools.PlaySound("sunete/wa.wav");
            //right
            Canvas.SetLeft(image, Canvas.GetLeft(image) + 10);
            DoEvents(20);
            //up
            Canvas.SetTop(image, Canvas.GetTop(image) - 10);
            DoEvents(20);
            //right
            Canvas.SetLeft(image, Canvas.GetLeft(image) + 10);
            DoEvents(20);
            //right
            Canvas.SetLeft(image, Canvas.GetLeft(image) + 10);
            DoEvents(20);
            //down
            Canvas.SetTop(image, Canvas.GetTop(image) + 10);
            DoEvents(20);

        }

        private void imgSheep2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveRight(imgSheep2);
        }

        private void imgSheep3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveLeft(imgSheep3);
        }

        /// <summary>
        /// Mirror hop to the left, netting -30 on left and 0 on top. The last step has no pause
        /// after it, so it appears whenever the dispatcher next renders.
        /// </summary>
        public void MoveLeft(UIElement image)
        {

            tools.PlaySound("sunete/wa.wav");
            //left
            Canvas.SetLeft(image, Canvas.GetLeft(image) - 10);
            DoEvents(20);
            //up
            Canvas.SetTop(image, Canvas.GetTop(image) - 10);
            DoEvents(20);
            //left
            Canvas.SetLeft(image, Canvas.GetLeft(image) - 10);
            DoEvents(20);
            //down
            Canvas.SetTop(image, Canvas.GetTop(image) + 10);
            DoEvents(20);
            //left
            Canvas.SetLeft(image, Canvas.GetLeft(image) - 10);
        }

        private void imgSheep4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveLeft(imgSheep4);
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/cat_meow_x.wav");
            int i = 0;
            // Sheep 1 and 2 must be past 424 and sheep 3 and 4 below 89. From the reset positions,
            // sheep 1 needs 4 clicks (321 + 120 = 441) and sheep 2 needs 5 (302 + 150 = 452).
            // Sheep 3 needs 4 (183 - 120 = 63), and sheep 4 needs 5, because 210 - 120 = 90 is not
            // below 89 but 210 - 150 = 60 is.
            if (
                Canvas.GetLeft(imgSheep1) > 424
                && Canvas.GetLeft(imgSheep2) > 424
                && Canvas.GetLeft(imgSheep3) < 89
                && Canvas.GetLeft(imgSheep4) < 89)
            {
                // DoEvents lets clicks through during the loop, so this check stops a second click
                // from running another animation on top of the first.
                if (catMoved) { return; }
                catMoved = true;
                // i runs from 0 through 50, so 51 steps of 10 raise the cat 510 units at 20 ms per
                // step.
                while (i <= 50)
                {
                    Canvas.SetTop(image1, Canvas.GetTop(image1) - 10);
                    DoEvents(20);
                    i++;
                }
                mancare1.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The sound plays again each time the pointer enters the tree, with no check on whether it
        /// is already playing.
        /// </summary>
        private void tree2_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void tree1_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void tree3_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void tree4_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bird.wav");
        }

        private void lac1_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bubbling1.wav");
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Restores the sheep start positions that the click counts above are based on, and
            // brings back the cat at top 572 and the mancare1 image. The cat's left position is
            // not changed.
            catMoved = false;
            Canvas.SetLeft(imgSheep1, 321);
            Canvas.SetLeft(imgSheep2, 302);
            Canvas.SetLeft(imgSheep3, 183);
            Canvas.SetLeft(imgSheep4, 210);
            Canvas.SetTop(image1, 572);
            mancare1.Visibility = Visibility.Visible;
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            MainWindow w = new MainWindow();
            w.Show();
            this.Close();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            // Restarting builds a new window instead of reusing the reset handler, so catMoved and
            // all positions come from construction.
            Level5 w = new Level5();
            w.Show();
            this.Close();
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            Level4 w = new Level4();
            w.Show();
            this.Close();
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            Level3 w = new Level3();
            w.Show();
            this.Close();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Level2 w = new Level2();
            w.Show();
            this.Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The link's absolute URI is started as a process, and marking the event handled keeps
            // the window from navigating on its own.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}

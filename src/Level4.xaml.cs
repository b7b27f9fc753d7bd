/*
 * Runs a puzzle window where clicking image1, image3, image10 and image11 hides each one. Once all
 * four are hidden, clicking the cat image9 slides it up the canvas and hides the five mouse images
 * one after another. The animation runs on the UI thread, and DoEvents lets WPF redraw between
 * steps. The clickOnCat flag stops the animation from starting twice until the reset button clears
 * it. Other buttons open another level or the main window and close this one, and a hyperlink
 * starts a process from its URI.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Diagnostics;

namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for Level4.xaml
    /// </summary>
    public partial class Level4 : Window
    {

        /// <summary>
        /// Set when the cat animation starts and cleared only by button2_Click, so later cat clicks
        /// just play the sound.
        /// </summary>
        bool clickOnCat;
        AppTools tools;
        public Level4()
        {
            InitializeComponent();
            tools = new AppTools();
            clickOnCat = false;
        }

        private void imgWolf_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/wolf_howl.wav");
        }

        private void image9_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/cat_meow_x.wav");
            // The animation runs only after all four blocking images have been hidden by their own
            // click handlers; until then the click only meows.
            if (image1.Visibility == Visibility.Hidden &&
                 image3.Visibility == Visibility.Hidden &&
                 image11.Visibility == Visibility.Hidden &&
                image10.Visibility == Visibility.Hidden)
            {
                int i = 0;
                // DoEvents lets further clicks through while the loop below is still moving the
                // cat, so this check stops a second click from starting a nested animation.
                if (clickOnCat) { return; }
                clickOnCat = true;
                // i runs from 0 through 49, so 50 steps of 10 raise the cat 500 units, taking at
                // least 2 seconds at 40 ms per step.
                while (i <= 49)
                {
                    Canvas.SetTop(image9, Canvas.GetTop(image9) - 10);
                    DoEvents(40);
                    i++;
                }
                // The mouse images vanish one at a time, with a 50 ms pause between each.
                imgMouse1.Visibility = Visibility.Hidden;
                DoEvents(50);
                imgMouse2.Visibility = Visibility.Hidden;
                DoEvents(50);
                imgMouse3.Visibility = Visibility.Hidden;
                DoEvents(50);
                imgMouse4.Visibility = Visibility.Hidden;
                DoEvents(50);
                imgMouse5.Visibility = Visibility.Hidden;

            }
        }

        /// <summary>
        /// Invoking an empty delegate at Background priority makes the dispatcher first finish
        /// waiting work of higher priority, such as layout, rendering and input, so each position
        /// change shows on screen. The sleep then blocks the UI thread for d milliseconds. Any
        /// exception is swallowed.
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

        private void image11_MouseDown(object sender, MouseButtonEventArgs e)
        {
            image11.Visibility = Visibility.Hidden;
        }

        private void image10_MouseDown(object sender, MouseButtonEventArgs e)
        {
            image10.Visibility = Visibility.Hidden;
        }

        private void image3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            image3.Visibility = Visibility.Hidden;
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            image1.Visibility = Visibility.Hidden;
        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            MainWindow w = new MainWindow();
            w.Show();
            this.Close();
        }

        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            Level2 w = new Level2();
            w.Show();
            this.Close();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            Level3 w = new Level3();
            w.Show();
            this.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Restarting builds a fresh window, which starts with clickOnCat false and every image
            // in its initial layout.
            Level4 w = new Level4();
            w.Show();
            this.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            image1.Visibility = Visibility.Visible;
            image3.Visibility = Visibility.Visible;
            image10.Visibility = Visibility.Visible;
            image11.Visibility = Visibility.Visible;
            imgMouse1.Visibility = Visibility.Visible;
            imgMouse2.Visibility = Visibility.Visible;
            imgMouse3.Visibility = Visibility.Visible;
            imgMouse4.Visibility = Visibility.Visible;
            imgMouse5.Visibility = Visibility.Visible;
            // Puts the cat back at left 298, top 568, and clears the flag so the animation can run
            // again.
            Canvas.SetTop(image9, 568);
            Canvas.SetLeft(image9, 298);
            clickOnCat = false;

        }
        private void button2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Level5 w = new Level5();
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

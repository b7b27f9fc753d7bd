/*
 * Runs one level's puzzle in a window. Clicking image3 raises it and clicking image4 lowers it,
 * each only once. When both have moved, clicking image1 lifts it and then hides conserva1 to
 * conserva3 one after another. The flags podjos, podsus and clickOnCat hold this progress, and
 * btnRestart resets them along with the positions. Other buttons open other level windows and
 * close this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Navigation;
using System.Threading;
using System.Diagnostics;
namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for Level3.xaml
    /// </summary>
    public partial class Level3 : Window
    {
        /// <summary>
        /// Set when the image1 climb starts, so the climb runs once per round until restart clears
        /// it.
        /// </summary>
        bool clickOnCat = false;
        /// <summary>
        /// podjos is set by the image3 handler and podsus by the image4 handler; image1 climbs only
        /// when both are true.
        /// </summary>
        bool podsus, podjos;
        AppTools tools;
        public Level3()
        {
            InitializeComponent();
            podjos = false;
            tools = new AppTools();
            clickOnCat = false;
        }

        private void image1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
        private  void image3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The flag is set before the loop because DoEvents lets further clicks through
            // mid-animation, and those clicks must return here.
            if (podjos) return;
            podjos = true;
            tools.PlaySound("sunete/creak_x.wav");
            // Steps i = 0 to 10 make 11 moves of 5 px, so image3 rises 55 px over about 11 × 116
            // ms.
            for (int i = 0; i <= 10; i++)
            {
                Canvas.SetTop(image3, Canvas.GetTop(image3) - 5);
                DoEvents(116);
            }
           
            

        }

        public void DoEvents(int milisec)
        {
            try
            {
                // An empty delegate invoked at Background priority returns only after the
                // higher-priority work already queued, such as layout and rendering, has run, so
                // each position change is drawn before the sleep.
                System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
                                          new System.Action(delegate { return; }));
                // The sleep sets the pause between animation steps.
                Thread.Sleep(milisec);


            }
            catch
            {
                // ignored
            }
        }

        private void image4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (podsus) return;
            podsus = true;
            tools.PlaySound("sunete/creak_x.wav");
            // As with image3, 11 steps of 5 px move image4 down 55 px.
            for (int i = 0; i <= 10; i++)
            {
               
               
                Canvas.SetTop(image4, Canvas.GetTop(image4) + 5);
                DoEvents(116);
                


            }
        }

        private void image1_PreviewDrop(object sender, DragEventArgs e)
        {

        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The meow plays on every click, even before the climb is unlocked.
            tools.PlaySound("sunete/cat_meow_x.wav");
            if (podjos && podsus )
            {
                if (clickOnCat) return;
                clickOnCat = true;
                // Steps i = 0 to 47 make 48 moves of 10 px, raising image1 480 px over about 2.4
                // s.
                for (int i = 0; i <= 47; i++)
                {

                    Canvas.SetTop(image1, Canvas.GetTop(image1) - 10);
                    DoEvents(50);

                }
                // The three items hide in order, with a 100 ms pause after each.
                conserva1.Visibility = System.Windows.Visibility.Hidden;
                DoEvents(100);
                conserva2.Visibility = System.Windows.Visibility.Hidden;
                DoEvents(100);
                conserva3.Visibility = System.Windows.Visibility.Hidden;
                DoEvents(100);
            }
        }

        private void frog1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/frog.wav");
        }

        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            //reinitializeaza pozitie jucarii
            Canvas.SetLeft(image1, 333);
            // The three images go back to fixed coordinates rather than undoing each animation's
            // offset.
            Canvas.SetTop(image1, 564);
            Canvas.SetLeft(image3, 285);
            Canvas.SetTop(image3, 439);
            Canvas.SetLeft(image4, 300);
            Canvas.SetTop(image4, 215);
            conserva1.Visibility = System.Windows.Visibility.Visible;
            conserva2.Visibility = System.Windows.Visibility.Visible;
            conserva3.Visibility = System.Windows.Visibility.Visible;
            // Clearing all three flags lets every animation run again.
            podsus = false;
            podjos = false;
            clickOnCat = false;

        }

        private void btnRestart_MouseLeave(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bloop_x.wav");
        }

        private void btnRestart_MouseEnter(object sender, MouseEventArgs e)
        {
            
            tools.PlaySound("sunete/blip.wav");
        }

        private void image2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunete/bubbling1.wav");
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
            // Opening a new Level3 and closing this one restarts the level with fresh state.
            Level3 w = new Level3();
            w.Show();
            this.Close();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Level4 w = new Level4();
            w.Show();
            this.Close();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Level5 w = new Level5();
            w.Show();
            this.Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The link's absolute URI goes to Process.Start, and Handled stops the event from
            // being handled again further on.
            System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}

/*
 * Runs one level of a small WPF game. Three bombs beside a wall are clicked in order; each flies
 * up and then left, explodes, and swaps the wall image for a more damaged one. Once the third has
 * exploded, a click on the cat makes it climb and grow while seven images are hidden one by one.
 * All motion moves elements a few pixels at a time on the UI thread and calls DoEvents between
 * moves, so input and rendering are pumped inside the handlers themselves. Integer flags on the
 * window carry state between handlers, and the restart handler puts every element, image and flag
 * back. The remaining buttons open another level's window and close this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;
using System.Windows.Threading;
using System.Diagnostics;

namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for level2.xaml
    /// </summary>
    public partial class Level2 : Window
    {
        /// <summary>
        /// A bomb's Launched flag is set when its flight starts, its Exploded flag when its explosion
        /// has finished. clickOnCat is set when the cat's climb starts, and poz holds the cat's current
        /// top during the climb. All of them go back to 0 in the constructor and on restart.
        /// </summary>
        int bomb1Launched, bomb2Launched, bomb3Launched, bomb1Exploded, bomb2Exploded, bomb3Exploded, poz, clickOnCat;
        /// <summary>
        /// Helper created in the constructor and used only by the restart button's hover handlers
        /// to play short sounds.
        /// </summary>
        AppTools tools;
        /// <summary>
        /// InitializeComponent must run first so the named images, labels and buttons exist before
        /// any handler can use them.
        /// </summary>
        public Level2()
        {
            InitializeComponent();
            bomb1Launched = 0; bomb2Launched = 0; bomb3Launched = 0; bomb1Exploded = 0; bomb2Exploded = 0; bomb3Exploded = 0; 
            clickOnCat = 0;
            tools = new AppTools();
        }

        /// <summary>
        /// Makes one animation frame. It lets the dispatcher process queued work, then pauses about
        /// 20 ms, so each position change is drawn and shown before the next one.
        /// </summary>
        public void DoEvents()
        {
            // Any exception from pumping or sleeping is swallowed and the frame is skipped, so an
            // animation loop carries on with its next position.
            try
            {
                // Invoking an empty delegate synchronously at Background priority returns only
                // after the dispatcher has run the higher-priority work queued ahead of it, such
                // as rendering and input. That input can include further clicks, so the handlers
                // calling this can be re-entered.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
                // This pause sets the animation speed: a flight of 42 steps, as for bomb 1, takes
                // at least 840 ms.
                Thread.Sleep(20);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Animates bomb 1 up and then left, plays an explosion, hides the bomb, and shows the
        /// first damaged wall. It unlocks bomb 2 by setting bomb1Exploded.
        /// </summary>
        private void imgBomba1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A second click that arrives through DoEvents during the flight lands here and
            // returns, because the flag is set before the first frame.
            if (bomb1Launched == 1)
                return;
            bomb1Launched = 1;
            // The vertical flight starts 10 px above the restart position of 635. It runs in 29
            // steps of mostly 10 px, with two 11 px steps, ending at top 343.
            Canvas.SetTop(imgBomba1, 625);
            DoEvents();
            Canvas.SetTop(imgBomba1, 615);
            DoEvents();
            Canvas.SetTop(imgBomba1, 605);
            DoEvents();
            Canvas.SetTop(imgBomba1, 595);
            DoEvents();
            Canvas.SetTop(imgBomba1, 585);
            DoEvents();
            Canvas.SetTop(imgBomba1, 575);
            DoEvents();
            Canvas.SetTop(imgBomba1, 565);
            DoEvents();
            Canvas.SetTop(imgBomba1, 555);
            DoEvents();
            Canvas.SetTop(imgBomba1, 545);
            DoEvents();
            Canvas.SetTop(imgBomba1, 535);
            DoEvents();
            Canvas.SetTop(imgBomba1, 525);
            DoEvents();
            Canvas.SetTop(imgBomba1, 515);
            DoEvents();
            Canvas.SetTop(imgBomba1, 505);
            DoEvents();
            Canvas.SetTop(imgBomba1, 494);
            DoEvents();
            Canvas.SetTop(imgBomba1, 484);
            DoEvents();
            Canvas.SetTop(imgBomba1, 474);
            DoEvents();
            Canvas.SetTop(imgBomba1, 464);
            DoEvents();
            Canvas.SetTop(imgBomba1, 454);
            DoEvents();
            Canvas.SetTop(imgBomba1, 444);
            DoEvents();
            Canvas.SetTop(imgBomba1, 434);
            DoEvents();
            Canvas.SetTop(imgBomba1, 424);
            DoEvents();
            Canvas.SetTop(imgBomba1, 414);
            DoEvents();
            Canvas.SetTop(imgBomba1, 404);
            DoEvents();
            Canvas.SetTop(imgBomba1, 393);
            DoEvents();
            Canvas.SetTop(imgBomba1, 383);
            DoEvents();
            Canvas.SetTop(imgBomba1, 373);
            DoEvents();
            Canvas.SetTop(imgBomba1, 363);
            DoEvents();
            Canvas.SetTop(imgBomba1, 353);
            DoEvents();
            Canvas.SetTop(imgBomba1, 343);
            DoEvents();

            // The horizontal leg starts 10 px left of the restart position of 456 and ends at left
            // 326 after 13 steps, with the bomb still at top 343.
            Canvas.SetLeft(imgBomba1, 446);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 436);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 426);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 416);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 406);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 396);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 386);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 376);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 366);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 356);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 346);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 336);
            DoEvents();
            Canvas.SetLeft(imgBomba1, 326);
            DoEvents();


            // A new MediaPlayer is created for each explosion. Play starts playback and returns at
            // once, so the sound runs on during the following pause.
            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri("sunete/explosion_x.wav", UriKind.Relative));
            sound.Play();

            // The UI thread blocks here for 1.5 s with no DoEvents, so the bomb stays drawn at its
            // last position until the pause ends.
            Thread.Sleep(1500);
            imgBomba1.Visibility = Visibility.Hidden;

            // BeginInit and EndInit bracket setting UriSource, and the image loads from the
            // relative path. Each bomb loads its own stage of wall damage: wallD1, wallD2 and
            // wallD3.
            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri("imagini/wallD1.png", UriKind.Relative);
            bmp.EndInit();
            imgWall.Source = bmp;

            // bomb1Exploded is set only after the wall image has been swapped, so bomb 2 can never act
            // on an undamaged wall.
            bomb1Exploded = 1;
            // Hiding the label removes bomb 1's text together with the bomb itself.
            label1.Visibility = Visibility.Hidden;
        }

        private void imgCat_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }

        /// <summary>
        /// Same sequence as bomb 1, but it starts from left 537 and runs 21 horizontal steps to
        /// left 327. It loads wallD2 and unlocks bomb 3.
        /// </summary>
        private void imgBomba2_MouseDown(object sender, MouseButtonEventArgs e)
        { 
            // Bomb 2 responds only once bomb 1 has fully exploded (bomb1Exploded is set last in its
            // handler). Clicks before that are silently ignored and do not set bomb2Launched, so the
            // bomb can still be launched later.
            if (bomb1Exploded == 1)
            { 
            // The inner guard stops re-entry through DoEvents once the gate above has let the
            // first click through.
            if (bomb2Launched == 1)
                return;
            bomb2Launched = 1;
            // The vertical path is identical to bomb 1's: 625 down to 343 in 29 steps.
            Canvas.SetTop(imgBomba2, 625);
            DoEvents();
            Canvas.SetTop(imgBomba2, 615);
            DoEvents();
            Canvas.SetTop(imgBomba2, 605);
            DoEvents();
            Canvas.SetTop(imgBomba2, 595);
            DoEvents();
            Canvas.SetTop(imgBomba2, 585);
            DoEvents();
            Canvas.SetTop(imgBomba2, 575);
            DoEvents();
            Canvas.SetTop(imgBomba2, 565);
            DoEvents();
            Canvas.SetTop(imgBomba2, 555);
            DoEvents();
            Canvas.SetTop(imgBomba2, 545);
            DoEvents();
            Canvas.SetTop(imgBomba2, 535);
            DoEvents();
            Canvas.SetTop(imgBomba2, 525);
            DoEvents();
            Canvas.SetTop(imgBomba2, 515);
            DoEvents();
            Canvas.SetTop(imgBomba2, 505);
            DoEvents();
            Canvas.SetTop(imgBomba2, 494);
            DoEvents();
            Canvas.SetTop(imgBomba2, 484);
            DoEvents();
            Canvas.SetTop(imgBomba2, 474);
            DoEvents();
            Canvas.SetTop(imgBomba2, 464);
            DoEvents();
            Canvas.SetTop(imgBomba2, 454);
            DoEvents();
            Canvas.SetTop(imgBomba2, 444);
            DoEvents();
            Canvas.SetTop(imgBomba2, 434);
            DoEvents();
            Canvas.SetTop(imgBomba2, 424);
            DoEvents();
            Canvas.SetTop(imgBomba2, 414);
            DoEvents();
            Canvas.SetTop(imgBomba2, 404);
            DoEvents();
            Canvas.SetTop(imgBomba2, 393);
            DoEvents();
            Canvas.SetTop(imgBomba2, 383);
            DoEvents();
            Canvas.SetTop(imgBomba2, 373);
            DoEvents();
            Canvas.SetTop(imgBomba2, 363);
            DoEvents();
            Canvas.SetTop(imgBomba2, 353);
            DoEvents();
            Canvas.SetTop(imgBomba2, 343);
            DoEvents();
            
            // The horizontal start is 10 px left of the restart position of 537.
            Canvas.SetLeft(imgBomba2, 527);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 517);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 507);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 497);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 487);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 477);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 467);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 457);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 447);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 437);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 427);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 417);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 407);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 397);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 387);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 377);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 367);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 357);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 347);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 337);
            DoEvents();
            Canvas.SetLeft(imgBomba2, 327);
            DoEvents();

            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri("sunete/explosion_x.wav", UriKind.Relative));
            sound.Play();

            // The same 1.5 s blocking pause as bomb 1 before the bomb disappears and the wall
            // changes.
            Thread.Sleep(1500);
            imgBomba2.Visibility = Visibility.Hidden;

            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri("imagini/wallD2.png", UriKind.Relative);
            bmp.EndInit();
            imgWall.Source = bmp;

            // Setting this flag last opens both bomb 3's gate and nothing else. The cat still
            // waits for bomb3Exploded.
            bomb2Exploded = 1;
            label2.Visibility = Visibility.Hidden;
        }
        }
        /// <summary>
        /// Third bomb. It uses the same vertical path and moves horizontally from 607 to 327. It
        /// loads wallD3, and setting bomb3Exploded lets the cat handler proceed.
        /// </summary>
        private void imgBomba3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Bomb 3 is gated on bomb2Exploded the same way, so the three bombs can only go off in
            // the order 1, 2, 3.
            if (bomb2Exploded == 1)
            { 
            if (bomb3Launched == 1)
                return;
            bomb3Launched = 1;
            // Same 29-step climb from 625 to 343 as the other bombs.
            Canvas.SetTop(imgBomba3, 625);
            DoEvents();
            Canvas.SetTop(imgBomba3, 615);
            DoEvents();
            Canvas.SetTop(imgBomba3, 605);
            DoEvents();
            Canvas.SetTop(imgBomba3, 595);
            DoEvents();
            Canvas.SetTop(imgBomba3, 585);
            DoEvents();
            Canvas.SetTop(imgBomba3, 575);
            DoEvents();
            Canvas.SetTop(imgBomba3, 565);
            DoEvents();
            Canvas.SetTop(imgBomba3, 555);
            DoEvents();
            Canvas.SetTop(imgBomba3, 545);
            DoEvents();
            Canvas.SetTop(imgBomba3, 535);
            DoEvents();
            Canvas.SetTop(imgBomba3, 525);
            DoEvents();
            Canvas.SetTop(imgBomba3, 515);
            DoEvents();
            Canvas.SetTop(imgBomba3, 505);
            DoEvents();
            Canvas.SetTop(imgBomba3, 494);
            DoEvents();
            Canvas.SetTop(imgBomba3, 484);
            DoEvents();
            Canvas.SetTop(imgBomba3, 474);
            DoEvents();
            Canvas.SetTop(imgBomba3, 464);
            DoEvents();
            Canvas.SetTop(imgBomba3, 454);
            DoEvents();
            Canvas.SetTop(imgBomba3, 444);
            DoEvents();
            Canvas.SetTop(imgBomba3, 434);
            DoEvents();
            Canvas.SetTop(imgBomba3, 424);
            DoEvents();
            Canvas.SetTop(imgBomba3, 414);
            DoEvents();
            Canvas.SetTop(imgBomba3, 404);
            DoEvents();
            Canvas.SetTop(imgBomba3, 393);
            DoEvents();
            Canvas.SetTop(imgBomba3, 383);
            DoEvents();
            Canvas.SetTop(imgBomba3, 373);
            DoEvents();
            Canvas.SetTop(imgBomba3, 363);
            DoEvents();
            Canvas.SetTop(imgBomba3, 353);
            DoEvents();
            Canvas.SetTop(imgBomba3, 343);
            DoEvents();


            // The horizontal leg starts 11 px left of the restart position of 618. Most steps are
            // 10 px; the step from 457 to 437 is 20 px.
            Canvas.SetLeft(imgBomba3, 607);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 597);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 587);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 577);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 567);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 557);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 547);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 537);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 527);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 517);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 507);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 497);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 487);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 477);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 467);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 457);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 437);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 427);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 417);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 407);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 397);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 387);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 377);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 367);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 357);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 347);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 337);
            DoEvents();
            Canvas.SetLeft(imgBomba3, 327);
            DoEvents();

            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri("sunete/explosion_x.wav", UriKind.Relative));
            sound.Play();

            Thread.Sleep(1500);
            imgBomba3.Visibility = Visibility.Hidden;

            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri("imagini/wallD3.png", UriKind.Relative);
            bmp.EndInit();
            imgWall.Source = bmp;

            // bomb3Exploded is the only condition the cat handler checks besides its own
            // clickOnCat flag.
            bomb3Exploded = 1;
            label3.Visibility = Visibility.Hidden;
        }
        }

        /// <summary>
        /// The meow plays on every click, before either guard, so clicks that are ignored still
        /// make a sound.
        /// </summary>
        private void imgCat_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MediaPlayer sound = new MediaPlayer();
            sound.Open(new Uri("sunete/cat_meow_x.wav", UriKind.Relative));
            sound.Play();
            if (clickOnCat == 1)
                return;
            // Before bomb 3 has exploded, a click only plays the sound. Neither poz nor clickOnCat
            // changes, so the cat can be clicked again later.
            if (bomb3Exploded == 0)
                return;
            poz = 580;
            // clickOnCat is set before the climb loop because DoEvents pumps clicks; without it, a
            // click during the climb would restart the climb from 580.
            clickOnCat = 1;
            // Trace: poz starts at 580 and drops by 10 while it is above 141. The last pass runs
            // with poz 150 and leaves it at 140, so the cat takes 44 steps to top 140.
            while (poz > 141)
            {
                poz = poz - 10;
                Canvas.SetTop(imgCat, poz);
                DoEvents();
            }
            // After the climb, imgF1 to imgF7 are hidden one at a time, with two frames (about 40
            // ms or more) between them.
            imgF1.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            // The cat grows after each of the first five hides. There is no growth after imgF6 or
            // imgF7.
            MakeCatBigger();
            imgF2.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            MakeCatBigger();
            imgF3.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            MakeCatBigger();
            imgF4.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            MakeCatBigger();
            imgF5.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            MakeCatBigger();
            imgF6.Visibility = Visibility.Hidden;
            DoEvents();
            DoEvents();
            imgF7.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Widens the cat by 4 px and heightens it by 6 px. It moves it 2 px left so the growth
        /// stays centred horizontally, while the top stays fixed so the extra height extends
        /// downward. From the restart size of 44 by 150 at left 320, five calls give 64 by 180 at
        /// left 310.
        /// </summary>
        public void MakeCatBigger()
        {
            imgCat.Width = imgCat.Width + 4;
            imgCat.Height = imgCat.Height + 6;
            // Canvas.GetLeft reads the attached property, so the left position must already have
            // been set, as restart does with 320.
            Canvas.SetLeft(imgCat, Canvas.GetLeft(imgCat) - 2);
        }
        
        
        /// <summary>
        /// Hover highlight for bomb 1's label. MouseLeave puts it back to white.
        /// </summary>
        private void label1_MouseEnter(object sender, MouseEventArgs e)
        {
            label1.Foreground = new SolidColorBrush(Colors.Aquamarine);
        }

        private void label1_MouseLeave(object sender, MouseEventArgs e)
        {
            label1.Foreground = new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// Both hover handlers only play a sound through AppTools and change no state.
        /// </summary>
        private void btnRestart_MouseEnter(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/blip.wav");
        }

        private void btnRestart_MouseLeave(object sender, MouseEventArgs e)
        {
            tools.PlaySound("sunete/bloop_x.wav");
        }
        
        /// <summary>
        /// Resets the level to its starting layout: cat at 580/320 and 44 by 150, bombs at top 635,
        /// the undamaged wall, all flags 0, and all seven imgF images visible.
        /// </summary>
        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            // A click pumped by DoEvents while a bomb is in flight (launched, not yet exploded) is ignored;
            // the flight would otherwise go on after the reset and damage the restored wall.
            if (bomb1Launched != bomb1Exploded || bomb2Launched != bomb2Exploded || bomb3Launched != bomb3Exploded)
                return;
            // These values are the positions the animations expect. Each bomb's first frame is 10
            // or 11 px from its restart position, and the cat climb restarts from poz 580.
            Canvas.SetTop(imgCat, 580);
            Canvas.SetLeft(imgCat, 320);
            imgCat.Width = 44;
            imgCat.Height = 150;
            imgBomba1.Visibility = Visibility.Visible;
            Canvas.SetTop(imgBomba1, 635);
            Canvas.SetLeft(imgBomba1, 456);
            label1.Visibility = Visibility.Visible;
            imgBomba2.Visibility = Visibility.Visible;
            Canvas.SetTop(imgBomba2, 635);
            Canvas.SetLeft(imgBomba2, 537);
            label2.Visibility = Visibility.Visible;
            imgBomba3.Visibility = Visibility.Visible;
            Canvas.SetTop(imgBomba3, 635);
            Canvas.SetLeft(imgBomba3, 618);
            label3.Visibility = Visibility.Visible;

            // wall2.jpg is the undamaged wall that replaces whichever damaged image the bombs
            // left.
            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri("imagini/wall2.jpg", UriKind.Relative);
            bmp.EndInit();
            imgWall.Source = bmp;

            // Clearing the exploded flags re-locks bombs 2 and 3 and the cat, so the sequence must
            // start again from bomb 1.
            bomb1Launched = 0; bomb2Launched = 0; bomb3Launched = 0; bomb1Exploded = 0; bomb2Exploded = 0; bomb3Exploded = 0; clickOnCat = 0;

            // These images must be shown again so the cat sequence can hide them once more.
            imgF1.Visibility = Visibility.Visible;
            imgF2.Visibility = Visibility.Visible;
            imgF3.Visibility = Visibility.Visible;
            imgF4.Visibility = Visibility.Visible;
            imgF5.Visibility = Visibility.Visible;
            imgF6.Visibility = Visibility.Visible;
            imgF7.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Each level button creates a new window, shows it, and then closes this one. The new
        /// window is shown first, so the application has an open window throughout the switch.
        /// </summary>
        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            MainWindow lvl1 = new MainWindow();
            lvl1.Show();
            this.Close();
        }

        /// <summary>
        /// This opens a fresh Level2 rather than resetting this window, so its constructor sets
        /// every flag to 0.
        /// </summary>
        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            Level2 lvl2 = new Level2();
            lvl2.Show();
            this.Close();
        }

        private void btn3_Click(object sender, RoutedEventArgs e)
        {
            Level3 lvl3 = new Level3();
            lvl3.Show();
            this.Close();
        }

        /// <summary>
        /// button1 and button2 open levels 4 and 5, in the same show-then-close pattern.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Level4 lvl4 = new Level4();
            lvl4.Show();
            this.Close();
        }
        
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Level5 lvl5 = new Level5();
            lvl5.Show();
            this.Close();
        }

        /// <summary>
        /// Starts a process for the link's absolute URI, which the operating system opens with its
        /// handler for that URI.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marking the event handled keeps WPF from also trying to navigate to the URI itself.
            e.Handled = true;
        }

    }
}

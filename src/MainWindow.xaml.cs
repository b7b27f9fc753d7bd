/*
 * Runs the start window, where each of the four button handlers opens a Level2 to Level5 window,
 * shows it and closes this one.
 */
using System.Windows;

namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml, Level 1, the window the program starts with.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void btn2_Click(object sender, RoutedEventArgs e)
        {
            Level2 w = new Level2();
            // Show comes before Close: under WPF's default shutdown mode, closing the only open
            // window first would end the application.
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
            Level4 w = new Level4();
            w.Show();
            this.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Level5 w = new Level5();
            w.Show();
            this.Close();
        }
    }
}

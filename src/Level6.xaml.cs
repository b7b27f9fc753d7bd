using System.Windows;
using System.Windows.Controls;

namespace WpfApplication10
{
    /// <summary>
    /// Interaction logic for Level6.xaml
    /// </summary>
    public partial class Level6 : Window
    {
        /// <summary>
        /// Only an empty canvas; no buttons lead to other levels.
        /// </summary>
        public Level6()
        {
            InitializeComponent();
        }
    }
}

using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Avo
{
    /// <summary>
    /// Interaction logic for EditSeason.xaml
    /// </summary>
    public partial class EditSeason : Window
    {
        public EditSeason()
        {
            // Loads the controls declared in the XAML markup for this window.
            InitializeComponent();
        }
    }
}

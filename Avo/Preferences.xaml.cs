/*
 * Edits the auto-load settings on Settings.Default, the same object the main window reads as
 * Config, and saves that object when the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;

namespace Avo
{
    /// <summary>
    /// Interaction logic for Preferences.xaml
    /// </summary>
    public partial class Preferences : Window
    {
        public Preferences()
        {
            InitializeComponent();
        }

        private void SaveSettings(object sender, CancelEventArgs e)
        {
            Avo.Properties.Settings.Default.Save();
        }

        private void SelectAutoLoad(object sender, RoutedEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Avo Files|*.avo;*.avdat|All Files|*.*";
            open.Title = "Select a collection to open";
            open.Multiselect = false;
            if (open.ShowDialog().GetValueOrDefault())
            {
                // Only the path is stored; AutoLoad itself is not changed here.
                Avo.Properties.Settings.Default.DefaultFile = open.FileName;
            }
        }

        private void ClearAutoLoad(object sender, RoutedEventArgs e)
        {
            // Clearing the file also turns AutoLoad off, so MainWindow_Loaded never tries to auto
            // load a blank path.
            Avo.Properties.Settings.Default.DefaultFile = "";
            Avo.Properties.Settings.Default.AutoLoad = false;
        }
    }
}

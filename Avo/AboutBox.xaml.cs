using System.Reflection;
using System.Windows;

namespace Avo
{
    /// <summary>
    /// Interaction logic for AboutBox.xaml
    /// </summary>
    public partial class AboutBox : Window
    {
        /// <summary>
        /// Shows the program's name and assembly version, centred on the owner.
        /// </summary>
        public AboutBox(Window owner)
        {
            InitializeComponent();
            Owner = owner;

            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            ProgramName.Text = assembly.Name;
            ProgramVersion.Text = "Version " + assembly.Version;
        }
    }
}

/*
 * A window with no behavior of its own beyond loading the layout and content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaktionslogik für LicenseEN.xaml
    /// </summary>
    public partial class LicenseEN : Window
    {
        public LicenseEN()
        {
            InitializeComponent();
            
        }
    }
}

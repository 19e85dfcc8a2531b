/*
 * A window whose content comes entirely from its XAML; the code-behind only calls
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaktionslogik für License.xaml
    /// </summary>
    public partial class License : Window
    {
        public License()
        {
            InitializeComponent();
            
        }
    }
}

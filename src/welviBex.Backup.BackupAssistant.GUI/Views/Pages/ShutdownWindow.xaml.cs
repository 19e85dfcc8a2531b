/*
 * Code-behind for a window whose two button handlers set DialogResult, false for decline and true
 * for accept.
 */
using System.Windows;
using Wpf.Ui.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaction logic for ShutdownWindow.xaml
    /// </summary>
    public partial class ShutdownWindow : UiWindow
    {
        public ShutdownWindow()
        {
            InitializeComponent();
        }
        private void DeclineButton_Click(object sender, RoutedEventArgs e)
        {
            // When the window was opened with ShowDialog, setting DialogResult closes it and
            // becomes that call's return value.
            DialogResult = false;
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}

/*
 * Shows the agent home page inside the Container window and lets the user install or uninstall the
 * agent. Two buttons get a hover highlight taken from the main card's background. On construction
 * the page also records the current card background and text foreground in the shared settings,
 * the same way the Settings page does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using Wpf.Ui.Common.Interfaces;
using Wpf.Ui.Controls;
using MessageBox = System.Windows.MessageBox;
namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    public partial class Home : UiPage, INavigableView<HomeViewModel>
    {
        public HomeViewModel ViewModel
        {
            get;
        }

        public Home(HomeViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
            // The brushes are stored as strings after InitializeComponent, since the named
            // controls exist only then, and Save persists them.
            SettingsLibary.Settings.Default.hoverBackground = MainContentCard.Background.ToString();
            SettingsLibary.Settings.Default.textForeground = ForegroundTextBox.Foreground.ToString();
            SettingsLibary.Settings.Default.Save();
        }

        public void TestNavigate()
        {

        }

        /// <summary>
        /// An installed agent is removed in place; otherwise the host Container window is asked to
        /// navigate to the AgentInstaller page.
        /// </summary>
        private void InstallOrUninstallAgent(object sender, RoutedEventArgs e)
        {
            if(ViewModel.IsInstalled)
            {
                ViewModel.UninstallAgent();
                return;
            }

            (System.Windows.Window.GetWindow(this) as Container).Navigate(typeof(Pages.AgentInstaller));
        }


        private void AccountButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            Background = new SolidColorBrush(Colors.Green);
        }

        private void AccountButton_MouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void AccountButton_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        private void AgentVersionButton_MouseEnter(object sender, MouseEventArgs e)
        {
            // Reusing the card brush makes the hover colour follow the card's current background;
            // the matching leave handler resets it to transparent.
            AgentVersionButton.Background = MainContentCard.Background;
        }

        private void AgentVersionButton_MouseLeave(object sender, MouseEventArgs e)
        {

            AgentVersionButton.Background = new SolidColorBrush(Colors.Transparent);
        }

        private void ConnectionButton_MouseEnter(object sender, MouseEventArgs e)
        {
            ConnectionButton.Background = MainContentCard.Background;

        }

        private void ConnectionButton_MouseLeave(object sender, MouseEventArgs e)
        {

            ConnectionButton.Background = new SolidColorBrush(Colors.Transparent);
        }
    }
}

/*
 * Page for installing the agent that copies password box contents into its view model, since a WPF
 * PasswordBox's Password cannot be bound.
 */
using System.Windows;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using Wpf.Ui.Common.Interfaces;
using Wpf.Ui.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaction logic for AgentInstaller.xaml
    /// </summary>
    public partial class AgentInstaller : UiPage, INavigableView<AgentInstallerViewModel>
    {
        public AgentInstallerViewModel ViewModel
        {
            get;
        }

        public AgentInstaller(AgentInstallerViewModel viewModel)
        {
            ViewModel = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// All three boxes are read on every call, so whichever box raised the event, the view
        /// model holds current values; the match flag is true when both encryption entries are
        /// equal, both empty included.
        /// </summary>
        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.Password = PasswordField.Password;
            ViewModel.Defaultencrypt = EncryptField.Password;
            ViewModel.DefaultencryptRepeat = EncryptRepeatField.Password;
            ViewModel.DefaultEncyptMatch = ViewModel.Defaultencrypt == ViewModel.DefaultencryptRepeat;
        }
    }
}

/*
 * Holds the username and password typed into an FTP credentials dialog as bindable values.
 * Navigation callbacks do nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Configuration;
using System.Security.Cryptography;
using Wpf.Ui.Common.Interfaces;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels
{
    public partial class FtpCredentialsDialogViewModel : ObservableObject, INavigationAware
    {
        /// <summary>
        /// The generator adds Username and Password properties that raise change notifications;
        /// bind to those.
        /// </summary>
        [ObservableProperty]
        public string username;
        [ObservableProperty]
        public string password;

        public void OnNavigatedFrom()
        {
        }

        public void OnNavigatedTo()
        {
        }
    }
}

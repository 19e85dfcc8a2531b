/*
 * Holds bindable username and password text plus a colour string that starts as Green; the toolkit
 * generates the change-notifying properties, and navigation events are ignored.
 */
#nullable enable
using System.Security.Principal;
using CommunityToolkit.Mvvm.ComponentModel;
using Wpf.Ui.Common.Interfaces;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels
{
    /// <summary>
    /// View model for the initial backup window.
    /// </summary>
    public partial class InitialBackupWindowViewModel : ObservableObject, INavigationAware
    {
#nullable enable
        /// <summary>
        /// Generated property names come from the fields: IsEnableForground, Username, Password.
        /// </summary>
        [ObservableProperty]
        public string? isEnableForground = "Green";

        [ObservableProperty]
        public string? username = string.Empty;
        [ObservableProperty]
        public string? password = string.Empty;

        public void OnNavigatedFrom()
        {
        }

        public void OnNavigatedTo()
        {
        }
    }
}

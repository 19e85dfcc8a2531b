/*
 * Collects the initial backup target and optional FTP credentials in a modal window. The folder
 * browser rejects network and system-drive locations, stores the path in BackupPathFtp and shows
 * the drive's free space. The checkbox enables or disables the credential boxes. OK runs
 * DialogResultPreCheck and closes the window with DialogResult true only when a path is set and,
 * with FTP on, the credentials pass a test connection.
 */
using FluentFTP;
using Ookii.Dialogs.Wpf;
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using welviBex.Backup.BackupAssistant.Domain.Models;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using welviBex.Backup.BackupAssistant.GUI.Views.Controls;
using FtpServer = welviBex.Backup.BackupAssistant.Domain.Models.FtpServer;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaktionslogik für InitialBackupWindow.xaml
    /// </summary>
    public partial class InitialBackupWindow : Wpf.Ui.Controls.UiWindow, INotifyPropertyChanged
    {
        protected const string IllegalPropertyChangeString = "cannot be changed while dialog is showing";
        public string BackupPathFtp;
        #region Properties

        /// <summary>
        /// Starts false to match the text boxes disabled in the constructor; CheckBox_Click flips
        /// it and the boxes together.
        /// </summary>
        public bool FtpChecked { get; set; }

        /// <summary>
        /// Percentage of the chosen drive that is in use, for example 75 for 375 GB used of 500 GB.
        /// </summary>
        public long FreeSpace
        {
            get; set;
        }

        public string Username
        {
            get { return UsernameTextBox.Text; }
            set { UsernameTextBox.Text = value; }
        }
        public string Password
        {
            get { return PasswordTextBox.Password; }
            set { PasswordTextBox.Password = value; }
        }

        public string isEnableForeground
        {
            get; set;
        }

        public InitialBackupWindowViewModel ViewModel
        {
            get;
        } 

        public event PropertyChangedEventHandler? PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion Properties

        #region Constructors

        public InitialBackupWindow()
        {
            InitializeComponent();
            PasswordTextBox.IsEnabled = false;
            UsernameTextBox.IsEnabled = false;
        }
        #endregion Constructors

        /// <summary>
        /// Runs as async void, so the empty catch keeps exceptions from reaching the dispatcher; an
        /// exception ends the handler, and steps already done keep their effect.
        /// </summary>
        private async void Durchsuchen_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dialog = new VistaFolderBrowserDialog();
                dialog.RootFolder = Environment.SpecialFolder.MyComputer;
                dialog.ShowDialog();
                // Network targets are refused before any drive lookup, since a UNC path has no
                // drive letter to take.
                if (PathIsNetworkPath(dialog.SelectedPath))
                {
                    MessageBoxWPF mBox = new MessageBoxWPF();
                    await mBox.Show(SettingsLibary.Properties.Language.Translations.INITIALWINDOW_NONETWORKDRIVE, false);
                    return;
                }
                // The first character names the drive, so D:\Backup gives drive D with Name D:\,
                // the same form GetPathRoot returns for the system directory, such as C:\.
                DriveInfo drive = new DriveInfo(dialog.SelectedPath.Substring(0, 1));
                string? winDrive = Path.GetPathRoot(Environment.SystemDirectory);

                if (string.Equals(drive.Name, winDrive, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBoxWPF mBox = new MessageBoxWPF();
                    await mBox.Show(SettingsLibary.Properties.Language.Translations.INTIALWINDOW_NOSYSTEMDRIVE, false);
                    return;
                }

                // Stored before the ready check, so a path on a drive that is not ready is still
                // accepted, just without a size shown.
                BackupPathFtp = dialog.SelectedPath;
                if (drive.IsReady)
                {
                    FreeSpace = ((drive.TotalSize - drive.AvailableFreeSpace) * 100 / drive.TotalSize);
                    long totalFreeSpace = drive.AvailableFreeSpace;
                    totalFreeSpace /= 1024;
                    totalFreeSpace /= 1024;
                    totalFreeSpace /= 1024;
                    FreeSpaceGui.Content = totalFreeSpace + " GB";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Uri.TryCreate turns D:\Backup into a file URI, which gives false, and \\server\share
        /// into a UNC URI, which gives true; ftp, http and https URLs also count, and text that is
        /// no absolute URI counts as local.
        /// </summary>
        private bool PathIsNetworkPath(string path)
        {
            if (!Uri.TryCreate(path, UriKind.Absolute, out var uri))
            {
                return false;
            }

            return uri.IsUnc || uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
        }
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (FtpChecked == true)
            {
                FtpChecked = false;
                PasswordTextBox.IsEnabled = false;
                UsernameTextBox.IsEnabled = false;
                return;
            }
            FtpChecked = true;
            PasswordTextBox.IsEnabled = true;
            UsernameTextBox.IsEnabled = true;
        }
        private async void DialogOkClick(object sender, RoutedEventArgs e)
        {
            if (await DialogResultPreCheck())
            {
                DialogResult = true;
            }
            return;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows its message and returns false: no path
        /// chosen, FTP enabled with a blank username or password, then a failed connection.
        /// </summary>
        private async Task<bool> DialogResultPreCheck()
        {
            if (string.IsNullOrWhiteSpace(BackupPathFtp) == false)
            {
                if (FtpChecked)
                {
                    if (string.IsNullOrWhiteSpace(UsernameTextBox.Text) || string.IsNullOrWhiteSpace(PasswordTextBox.Password))
                    {
                        MessageBoxWPF messageBox = new MessageBoxWPF();
                        await messageBox.Show(SettingsLibary.Properties.Language.Translations.ERROR_FTPEMPTY, false);
                        return false;
                    }
                    // The server address and port come from a new FtpServer's defaults; only the
                    // credentials come from this window.
                    FtpServer ftpServer = new FtpServer();
                    using var conn = new FtpClient(ftpServer.Uri, ftpServer.Port, UsernameTextBox.Text, PasswordTextBox.Password);
                    // Implicit mode starts TLS as soon as the socket opens, limited here to TLS
                    // 1.1 or 1.2.
                    conn.EncryptionMode = FtpEncryptionMode.Implicit;
                    conn.SslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
                    try
                    {
                        // A connect and disconnect round trip proves the login; any exception,
                        // whether from the network or from authentication, is reported as wrong
                        // FTP data.
                        conn.Connect();
                        conn.Disconnect();
                        return true;
                    }
                    catch
                    {
                        MessageBoxWPF messageBox = new MessageBoxWPF();
                        await messageBox.Show(SettingsLibary.Properties.Language.Translations.ERROR_WRONGFTP, false);
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            MessageBoxWPF mBox = new MessageBoxWPF();
            await mBox.Show(SettingsLibary.Properties.Language.Translations.ERROR_DIDNTCHOOSEPATH, false);
            return false;
        }

        private void DialogCancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}

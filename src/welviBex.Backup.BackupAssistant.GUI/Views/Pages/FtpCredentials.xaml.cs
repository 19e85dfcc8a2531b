/*
 * Collects FTP credentials and a backup folder in a modal window. The credential grid stays
 * collapsed until the checkbox shows it. The folder browser fills BackupPathFtp and the free-space
 * label. OK and Cancel close the window by setting DialogResult, after which callers read
 * Username, Password, FtpChecked, BackupPathFtp and FreeSpace.
 */
using Ookii.Dialogs.Wpf;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaktionslogik für FtpCredentials.xaml
    /// </summary>
    public partial class FtpCredentials : Wpf.Ui.Controls.UiWindow, INotifyPropertyChanged
    {
        protected const string IllegalPropertyChangeString = "cannot be changed while dialog is showing";
        public string BackupPathFtp;
        #region Properties

        /// <summary>
        /// Flipped on every CheckBox_Click; it starts false, matching the grid collapsed in both
        /// constructors.
        /// </summary>
        public bool FtpChecked { get; set; }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion Properties

        #region Constructors

        public FtpCredentials()
        {
            InitializeComponent();
            FtpGrid.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The values are assigned after InitializeComponent because Username and Password write
        /// straight into the controls it creates.
        /// </summary>
        public FtpCredentials(string username, string password)
        {
            InitializeComponent();
            Username = username;
            Password = password;
            FtpGrid.Visibility = Visibility.Collapsed;
        }

        #endregion Constructors
        private void DialogOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void DialogContentRendered(object? sender, EventArgs e)
        {
            // when display dialog, pre-select the name
            UsernameTextBox.SelectAll();
            UsernameTextBox.Focus();
        }
        public string FtpVisible { get; set; }
        /// <summary>
        /// Holds the used share of the chosen drive as a whole percent, not a byte count.
        /// </summary>
        public long FreeSpace { get; set; }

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

        private void Durchsuchen_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new VistaFolderBrowserDialog();
            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
            if (dialog.ShowDialog() != true || string.IsNullOrEmpty(dialog.SelectedPath))
            {
                return;
            }
            // A UNC path such as \\server\share has no drive letter, so drive statistics are
            // skipped; for D:\Backup the first character D names the drive.
            DriveInfo drive = dialog.SelectedPath.StartsWith(@"\\") ? null : new DriveInfo(dialog.SelectedPath.Substring(0, 1));
            if (drive != null && drive.IsReady)
            {
                // Example: 500 GB total and 125 GB available give (375 * 100) / 500 = 75, and
                // integer division drops any fraction.
                FreeSpace = ((drive.TotalSize - drive.AvailableFreeSpace) * 100 / drive.TotalSize);
                long totalFreeSpace = drive.AvailableFreeSpace;
                // Three divisions by 1024 turn bytes into whole gibibytes with truncation, so 1.5
                // GiB shows as 1 GB.
                totalFreeSpace /= 1024;
                totalFreeSpace /= 1024;
                totalFreeSpace /= 1024;
                FreeSpaceGui.Content = totalFreeSpace + " GB";
            }
            // Set even when the path is UNC or the drive is not ready, in which case the label
            // keeps whatever it showed before.
            BackupPathFtp = dialog.SelectedPath;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (FtpChecked == true)
            {
                FtpChecked = false;
                FtpGrid.Visibility = Visibility.Collapsed;
                return;
            }
            FtpChecked = true;
            FtpGrid.Visibility = Visibility.Visible;
        }

        private void DialogCancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}

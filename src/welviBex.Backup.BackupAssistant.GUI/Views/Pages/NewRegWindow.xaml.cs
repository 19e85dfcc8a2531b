/*
 * Collects an e-mail address and password for registration in a modal window, and closes it
 * through DialogResult once OK passes validation. Each change to the password box is copied into
 * the Password property, while Username reads its text box directly.
 */
using System;
using System.Net.Mail;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using welviBex.Backup.BackupAssistant.GUI.Views.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaktionslogik für NewRegWindow.xaml
    /// </summary>
    public partial class NewRegWindow : Wpf.Ui.Controls.UiWindow
    {
        public string BackupPathFtp;

        public string Username
        {
            get { return UsernameTextBox.Text; }
            set { UsernameTextBox.Text = value; }
        }
        /// <summary>
        /// An auto-property kept in step by PasswordTextBox_TextChanged, so it holds the last text
        /// the box reported.
        /// </summary>
        public string Password
        {
            get;            
            set;
        }

        public NewRegWindow()
        {
            InitializeComponent();
        }
        private void DialogCancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void DialogOkClick(object sender, RoutedEventArgs e)
        {
            // An address MailAddress cannot parse keeps the window open and shows a message; a
            // valid one with a blank password closes the window with false, and otherwise it
            // closes with true.
            if (IsEmailValid(UsernameTextBox.Text))
            {
                if (string.IsNullOrWhiteSpace(UsernameTextBox.Text) ||
                    string.IsNullOrWhiteSpace(PasswordTextBox.Password))
                {
                    DialogResult = false;
                    return;
                }
                else
                {
                    DialogResult = true;
                    return;
                }
            }
            MessageBoxWPF mBox = new MessageBoxWPF();
            mBox.Show(string.Format(SettingsLibary.Properties.Language.Translations.MESSAGE_EMAILNOTVALID), false);
        }

        private void PasswordTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            Password = PasswordTextBox.Password;
        }

        /// <summary>
        /// Valid here means only that MailAddress parses the string; null raises
        /// ArgumentNullException, which is an ArgumentException, so it also returns false.
        /// </summary>
        public bool IsEmailValid(string emailaddress)
        {
            try
            {

                new MailAddress(emailaddress);

                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}

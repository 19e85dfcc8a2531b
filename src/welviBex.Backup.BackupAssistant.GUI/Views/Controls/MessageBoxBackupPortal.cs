/*
 * Shows a message in a Wpf.Ui message box, with an optional OK footer button and a left button
 * that opens a web page in the default browser, and lets the caller await the outcome. Show builds
 * the content and wires button and Closed handlers that clear isOpen. It then shows the box and
 * polls isOpen on a thread-pool thread before returning resultFromBox. The command properties and
 * those handlers share uiMessageBox, isOpen and resultFromBox, so one instance drives one box at a
 * time.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Common;
using Wpf.Ui.Controls;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Forms;
using System.Diagnostics;
using Button = System.Windows.Controls.Button;
using MessageBox = Wpf.Ui.Controls.MessageBox;
using System.Windows.Media;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Controls
{
    public class MessageBoxBackupPortal
    {
        /// <summary>
        /// Created once per instance and reused by every Show call, so Close in any handler acts on
        /// this same window.
        /// </summary>
        private MessageBox uiMessageBox = new MessageBox();

        /// <summary>
        /// Every button path in this class sets it to true; on a fresh instance it stays false only
        /// if the box closes some other way.
        /// </summary>
        public bool resultFromBox = false;
        /// <summary>
        /// Volatile because UI-thread handlers write it while the polling loop in Show reads it on
        /// a thread-pool thread; the loop must see the write to end.
        /// </summary>
        public volatile bool isOpen = false;
        public int test1;

        private ICommand? okButtonClick;
        private ICommand? openBackupPortalClick;

        private void FieldClick(object sender, MouseButtonEventArgs e)
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();
        }

        /// <summary>
        /// Creates the RelayCommand on first access and caches it, so the footer button built in
        /// Show always binds the same instance.
        /// </summary>
        public ICommand OkButtonClick
        {
            get
            {
                return okButtonClick ??= new RelayCommand(CloseMessageBox);
            }
        }

        /// <summary>
        /// Cached the same way and exposes OpenBackupPortal as a bindable command.
        /// </summary>
        public ICommand OpenBackupPortalClick
        {
            get
            {
                return openBackupPortalClick ??= new RelayCommand(OpenBackupPortal);
            }
        }

        /// <summary>
        /// UseShellExecute must be true for the shell to open the address with its default handler
        /// instead of trying to run it as a program; the box itself is not closed here.
        /// </summary>
        public async void OpenBackupPortal()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = "https://portal.example/Account/LogOn?ReturnUrl=%2f",
                UseShellExecute = true
            };
            Process.Start(processStartInfo);
        }

        private ICommand FooterTest()
        {
            System.Windows.Forms.MessageBox.Show("Halloo");
            return null;
        }

        /// <summary>
        /// Bound through OkButtonClick: sets the result, clears isOpen so the wait in Show ends,
        /// then closes the window.
        /// </summary>
        private void CloseMessageBox()
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();;
        }

        public async Task<bool> Show(string text, bool decline)
        {
            isOpen = true;

            // The settings string is parsed by BrushConverter, for example a color name or
            // #RRGGBB; the `as` cast gives null if the result is not a Brush.
            var str = welviBex.Backup.BackupAssistant.SettingsLibary.Settings.Default.textForeground;
            var converter = new BrushConverter();
            var textForeground = (converter.ConvertFromString(str) as Brush);

            // decline only controls this footer; when it is true, the footer and ShowFooter are
            // left as they already are.
            if (!decline)
            {
                uiMessageBox.ShowFooter = true;

                uiMessageBox.Footer = new StackPanel
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Right,

                    Children =
                    {
                        new Button
                        {
                            Content = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_OKAY,
                            Command = OkButtonClick
                        },
                    }
                };
            }

            // WrapWithOverflow breaks lines at spaces but lets a single over-long word run past
            // the edge.
            uiMessageBox.Content = new System.Windows.Controls.TextBlock
            {
                Text = text,
                TextWrapping = System.Windows.TextWrapping.WrapWithOverflow,
                Foreground = textForeground,
            };

            uiMessageBox.Title = "WELROLOR CLOUD Backup Assistant";
            uiMessageBox.MicaEnabled = true;
            uiMessageBox.ButtonLeftAppearance = ControlAppearance.Secondary;
            uiMessageBox.ButtonLeftName = "zum Backup Portal";
            uiMessageBox.ButtonRightName = "Okay";

            uiMessageBox.ButtonRightClick += (sender, args) =>
            {
                resultFromBox = true;
                isOpen = false;
                uiMessageBox.Close();
            };

            // Sets the result and ends the wait but does not close the box, so Show returns while
            // the window stays open after the browser is launched.
            uiMessageBox.ButtonLeftClick += (sender, args) =>
            {
                resultFromBox = true;
                isOpen = false;

                OpenBackupPortal();
            };

            // Covers closes that do not come through these buttons, so the wait also ends when the
            // window goes away.
            uiMessageBox.Closed += (sender, args) => isOpen = false;

            // If showing fails, isOpen is cleared so the loop below exits at once and Show returns
            // the current result.
            try{
                uiMessageBox.Show();
            }catch (Exception ex){ isOpen = false; }

            // Runs the poll off the UI thread so the UI thread stays free to handle the box's
            // clicks, which are what clear isOpen.
            await Task.Run(() =>
            {
                while (isOpen)
                {
                }
            });


            // true after any button click; otherwise whatever value was left from before.
            return resultFromBox;
        }
    }
}

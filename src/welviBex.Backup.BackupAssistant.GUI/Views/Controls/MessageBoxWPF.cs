/*
 * Shows a short text in a Wpf.Ui message box and lets the caller await a yes/no answer: the
 * library's left button yields true and the right button false. Show adds an OK footer button when
 * decline is false and wires handlers that set resultFromBox and clear isOpen. It then shows the
 * window and polls isOpen on a thread-pool thread until a handler or Closed ends the wait.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Common;
using Wpf.Ui.Controls;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Forms;
using MessageBox = Wpf.Ui.Controls.MessageBox;
using Button = System.Windows.Controls.Button;
using System.Windows.Media;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Controls
{
    public class MessageBoxWPF
    {
        /// <summary>
        /// One window per instance, reused across Show calls.
        /// </summary>
        private MessageBox uiMessageBox = new MessageBox();

        /// <summary>
        /// Set to true by the left button and the OK button, and to false by the right button; a
        /// close by any other route leaves it unchanged.
        /// </summary>
        public bool resultFromBox = false;
        /// <summary>
        /// Volatile because UI-thread handlers write it while the polling loop reads it on a
        /// thread-pool thread.
        /// </summary>
        public volatile bool isOpen = false;
        public int test1;

        private ICommand? okButtonClick;

        private void FieldClick(object sender, MouseButtonEventArgs e)
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();
            ;
        }

        /// <summary>
        /// Cached on first access and bound to the OK footer button.
        /// </summary>
        public ICommand OkButtonClick
        {
            get
            {
                return okButtonClick ??= new RelayCommand(CloseMessageBox);
            }
        }

        private ICommand FooterTest()
        {
            System.Windows.Forms.MessageBox.Show("Halloo");
            return null;
        }

        /// <summary>
        /// Sets the result, clears isOpen so the wait ends, then closes.
        /// </summary>
        private void CloseMessageBox()
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();
            ;
        }

        public async Task<bool> Show(string text, bool decline)
        {
            // Set before showing so that Closed or the catch can clear it.
            isOpen = true;

            var str = welviBex.Backup.BackupAssistant.SettingsLibary.Settings.Default.textForeground;
            BrushConverter converter = new();
            // Parsed from settings; null if the converted value is not a Brush.
            var textForeground = (converter.ConvertFromString(str) as Brush);



            // decline only decides whether this OK footer replaces the footer; when it is true,
            // the footer and ShowFooter stay as they were.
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

            // WrapWithOverflow breaks lines at spaces but lets one over-long word run past the
            // edge.
            var textBlock = new TextBlock
            {
                
                Text = text,
                TextWrapping = System.Windows.TextWrapping.WrapWithOverflow,
                Foreground = textForeground,
                        
                
            };


            uiMessageBox.Content = textBlock;

            uiMessageBox.Title = "WELROLOR CLOUD Backup Assistant";
            uiMessageBox.MicaEnabled = true;
            uiMessageBox.ButtonLeftAppearance = ControlAppearance.Secondary;
            // The left and right labels come from the translation resources, matching the true and
            // false results below.
            uiMessageBox.ButtonLeftName = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_YES;
            uiMessageBox.ButtonRightName = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_NO;

            // Right button: result false, wait ended, window closed.
            uiMessageBox.ButtonRightClick += (sender, args) =>
            {
                resultFromBox = false;
                isOpen = false;
                uiMessageBox.Close();
            };

            // Left button: result true, wait ended, window closed.
            uiMessageBox.ButtonLeftClick += (sender, args) =>
            {
                resultFromBox = true;
                isOpen = false;
                uiMessageBox.Close();
            };

            // Ends the wait for closes that do not come through the buttons.
            uiMessageBox.Closed += (sender, args) => isOpen = false;

            // If showing fails, isOpen is cleared so the loop exits at once.
            try
            {
                uiMessageBox.Show();
            }
            catch (Exception ex){ isOpen = false; }

            // Polls on a thread-pool thread so the UI thread can still run the handlers that clear
            // isOpen.
            await Task.Run(() =>
            {
                while (isOpen)
                { }
            });

            ;

            // Whatever value the last handler to run stored.
            return resultFromBox;
        }
    }
}

/*
 * Shows scrollable text in a Wpf.Ui message box whose footer holds a checkbox, a decline button
 * and a confirm button that stays disabled until the checkbox is ticked. Show resets
 * CheckBoxChecked, builds the footer and content, and wires the library's left and right button
 * handlers plus Closed. It then shows the box and polls isOpen on a thread-pool thread until a
 * handler clears it, and returns resultFromBox. The checkbox's Checked and Unchecked handlers keep
 * CheckBoxChecked and the confirm button's IsEnabled in step. openLicense opens a separate license
 * window chosen by the configured language code.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Common;
using Wpf.Ui.Controls;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Forms;
using MessageBox = Wpf.Ui.Controls.MessageBox;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using System.Windows.Media;
using System.Windows;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Controls
{
    public class MessageBoxCheckWPF : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One window per instance, reused across Show calls, so every handler's Close targets it.
        /// </summary>
        private MessageBox uiMessageBox = new MessageBox();

        /// <summary>
        /// Set to true by the confirm button and the left library button, and to false by the
        /// decline and right buttons; a close by any other route leaves the previous value.
        /// </summary>
        public bool resultFromBox = false;
        /// <summary>
        /// Volatile because UI-thread handlers write it while the polling loop reads it on a
        /// thread-pool thread.
        /// </summary>
        public volatile bool isOpen = false;
        public int test1;

        private bool _checkBoxChecked;
        private ICommand? okButtonClick;
        private ICommand? declineButtonClick;
        private ICommand? openLicenseClick;

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a handler removed between the null check and
        /// the call cannot lead to invoking null.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Notifies only on a real change; for example, if the value is already false when Show
        /// resets it, no event fires.
        /// </summary>
        public bool CheckBoxChecked
        {
            get { return _checkBoxChecked; }
            set
            {
                if (_checkBoxChecked != value)
                {
                    _checkBoxChecked = value;
                    RaisePropertyChanged("CheckBoxChecked");
                }
            }
        }


        private void FieldClick(object sender, MouseButtonEventArgs e)
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();
        }

        /// <summary>
        /// Cached on first access and bound to the confirm button.
        /// </summary>
        public ICommand OkButtonClick
        {
            get
            {
                return okButtonClick ??= new RelayCommand(CloseMessageBox);
            }
        }

        /// <summary>
        /// Cached on first access and bound to the decline button, which closes with result false.
        /// </summary>
        public ICommand DeclineButtonClick
        {
            get
            {
                return declineButtonClick ??= new RelayCommand(CloseMessageBoxFalse);
            }
        }

        public ICommand OpenLicenseClick
        {
            get
            {
                return openLicenseClick ??= new RelayCommand(openLicense);
            }
        }

        /// <summary>
        /// Only the exact code "de-DE" gets the German window; any other value, such as "de-AT",
        /// gets LicenseEN.
        /// </summary>
        public void openLicense()
        {
            if(welviBex.Backup.BackupAssistant.SettingsLibary.Settings.Default.languageCode == "de-DE")
            {
                var license = new Pages.License();
                license.Show();
            }
            else
            {
                var license = new Pages.LicenseEN();
                license.Show();
            }
        }

        private ICommand FooterTest()
        {
            System.Windows.Forms.MessageBox.Show("Halloo");
            return null;
        }

        /// <summary>
        /// Confirm path: result true, isOpen cleared so the wait ends, window closed.
        /// </summary>
        private void CloseMessageBox()
        {
            resultFromBox = true;
            isOpen = false;
            uiMessageBox.Close();
            ;
        }

        /// <summary>
        /// Decline path: same steps as CloseMessageBox, but with result false.
        /// </summary>
        private void CloseMessageBoxFalse()
        {
            resultFromBox = false;
            isOpen = false;
            uiMessageBox.Close();
        }

        public async Task<bool> Show(string textToDisplay, bool decline)
        {
            // Set before the window opens so that Closed or the catch can clear it; resetting
            // CheckBoxChecked makes every showing start unticked.
            isOpen = true;
            CheckBoxChecked = false;

            var str = welviBex.Backup.BackupAssistant.SettingsLibary.Settings.Default.textForeground;
            var converter = new BrushConverter();
            // Parsed from settings; null if the converted value is not a Brush.
            var textForeground = (converter.ConvertFromString(str) as Brush);

            // IsChecked is copied once from CheckBoxChecked (false after the reset), not bound, so
            // the Checked and Unchecked handlers below carry every later change.
            var checkbox = new CheckBox
            {
                Content = "Ich akzeptiere die Lizenzvereinbarung",
                IsChecked = CheckBoxChecked,
                Margin = new Thickness(0, 0, 10, 10),
                Foreground = textForeground,
                Name = "LicenseCheckbox",
            };

            // Starts disabled for the same reason, so its command cannot run until the box is
            // ticked.
            var startInstallingButton = new Button
            {
                Content = "Agent installieren",
                Command = OkButtonClick,
                Name = "StartInstalling",
                IsEnabled = CheckBoxChecked
            };

            // Both handlers capture startInstallingButton and toggle it directly, in addition to
            // updating the property.
            checkbox.Checked += (sender, args) =>
            {
                CheckBoxChecked = true;
                startInstallingButton.IsEnabled = true;
            };

            checkbox.Unchecked += (sender, args) =>
            {
                CheckBoxChecked = false;
                startInstallingButton.IsEnabled = false;
            };

            // The vertical outer panel puts the checkbox above a right-aligned row holding the
            // decline button and then the confirm button.
            uiMessageBox.Footer = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Bottom,

                Children =
                {
                    checkbox,
                    new StackPanel
                    {
                        Orientation = System.Windows.Controls.Orientation.Horizontal,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Right,

                        Children =
                        {
                            new Button
                            {
                                // The 10-unit right margin keeps it apart from the confirm button
                                // next to it.
                                Content = "Ablehnen",
                                Margin = new Thickness(0, 0, 10, 0),
                                Command = DeclineButtonClick
                            },
                            startInstallingButton,
                            
                        }
                    }
                }
            };

            // A fixed width of 640 plus a 10-unit margin on each side takes 660 units, so the text
            // wraps at 640 whatever the window size; the ScrollViewer scrolls when the text is
            // taller than the view.
            var text = new TextBlock
            {
                Text = textToDisplay,
                Foreground = textForeground,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(10),
                Width = 640,
            }; 

            var scrollView = new ScrollViewer
            {
                
                Content = text,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                
            };


            uiMessageBox.Content = scrollView;
                // A fixed 700 by 600 size leaves room for the fixed-width text and the footer.
                uiMessageBox.Width = 700;
                uiMessageBox.Height = 600;
                uiMessageBox.Title = "Welrolor Cloud Backup Assistant";
                uiMessageBox.MicaEnabled = true;
                uiMessageBox.ButtonLeftAppearance = ControlAppearance.Secondary;
                // These are the library's own left and right buttons, separate from the footer
                // buttons, and they take their labels from the translation resources.
                uiMessageBox.ButtonLeftName = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_YES;
                uiMessageBox.ButtonRightName = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_NO;

                // Right button: result false, wait ended, window closed.
                uiMessageBox.ButtonRightClick += (sender, args) =>
                {
                    resultFromBox = false;
                    isOpen = false;
                    uiMessageBox.Close();
                };

                // Left button: result true and closes without requiring the checkbox.
                uiMessageBox.ButtonLeftClick += (sender, args) =>
                {
                    resultFromBox = true;
                    isOpen = false;
                    uiMessageBox.Close();
                };

                // Ensures that a close by any route ends the wait.
                uiMessageBox.Closed += (sender, args) => isOpen = false;

                // If showing fails, isOpen is cleared so the wait returns at once with the current
                // result.
                try
                {
                    uiMessageBox.Show();
                }
                catch (Exception ex) { isOpen = false; }

                // Polls on a thread-pool thread so the UI thread keeps handling the box; the
                // volatile read sees the handler's write.
                await Task.Run(() =>
                {
                    while (isOpen)
                    { }
                });

            ;

            // Reflects whichever handler ran last before the wait ended.
            return resultFromBox;
        }
    }
}

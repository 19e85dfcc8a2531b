/*
 * Shows long text in a fixed-size, scrollable Wpf.Ui message box with a single OK footer button,
 * alongside the library's left and right buttons, and lets the caller await which one closed it.
 * Show builds the footer and content and wires handlers that set resultFromBox and clear isOpen.
 * It then shows the window and polls isOpen on a thread-pool thread before returning
 * resultFromBox. No checkbox is built here; CheckBoxChecked is only reset at the start of Show.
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
using System.Windows;
using System.Windows.Interop;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Controls
{
    public class MessageBoxLicenseBig : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One window per instance, reused across Show calls.
        /// </summary>
        private MessageBox uiMessageBox = new MessageBox();

        /// <summary>
        /// Set to true by the OK button and the left button, and to false by the decline command
        /// and the right button; other closes leave it unchanged.
        /// </summary>
        public bool resultFromBox = false;
        /// <summary>
        /// Volatile because UI-thread handlers write it while the polling loop reads it on another
        /// thread.
        /// </summary>
        public volatile bool isOpen = false;
        public int test1;

        private bool _checkBoxChecked;
        private ICommand? okButtonClick;
        private ICommand? declineButtonClick;

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Uses a local copy so a concurrent unsubscribe cannot null the delegate between the check
        /// and the call.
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
        /// Raises PropertyChanged only when the value actually changes.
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
        /// Cached on first access and bound to the footer button built in Show.
        /// </summary>
        public ICommand OkButtonClick
        {
            get
            {
                return okButtonClick ??= new RelayCommand(CloseMessageBox);
            }
        }

        /// <summary>
        /// Cached on first access; runs CloseMessageBoxFalse, so it closes with result false.
        /// </summary>
        public ICommand DeclineButtonClick
        {
            get
            {
                return declineButtonClick ??= new RelayCommand(CloseMessageBoxFalse);
            }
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

        /// <summary>
        /// Same as CloseMessageBox, but with result false.
        /// </summary>
        private void CloseMessageBoxFalse()
        {
            resultFromBox = false;
            isOpen = false;
            uiMessageBox.Close();
        }

        public async Task<bool> Show(string textToDisplay, bool decline)
        {
            // Set before showing so the Closed handler or the catch can clear it.
            isOpen = true;
            CheckBoxChecked = false;

            var str = welviBex.Backup.BackupAssistant.SettingsLibary.Settings.Default.textForeground;
            BrushConverter converter = new();
            // Parsed from settings; null if the converted value is not a Brush.
            var textForeground = (converter.ConvertFromString(str) as Brush);


            // Always enabled, with nothing gating its command.
            var startInstallingButton = new Button
            {
                Content = "Okay",
                Command = OkButtonClick,
                Name = "StartInstalling",
            };

            // Holds the single button, aligned to the bottom right.
            uiMessageBox.Footer = new StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                VerticalAlignment = System.Windows.VerticalAlignment.Bottom,

                Children =
                {
                    startInstallingButton

                }
            };

            // Wraps at a fixed width of 640, with a 10-unit margin on each side, inside the
            // 700-wide window; the ScrollViewer handles text taller than the view.
            var text = new TextBlock
            {
                Text = textToDisplay,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(10),
                Foreground = textForeground,
                Width = 640,
            };

            var scrollView = new ScrollViewer
            {

                Content = text,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,

            };


            // The fixed size keeps long text inside a scrolling area instead of growing the
            // window.
            uiMessageBox.Content = scrollView;
            uiMessageBox.Width = 700;
            uiMessageBox.Height = 600;
            uiMessageBox.Title = "WELROLOR CLOUD Backup Assistant";
            uiMessageBox.MicaEnabled = true;
            uiMessageBox.ButtonLeftAppearance = ControlAppearance.Secondary;
            uiMessageBox.ButtonLeftName = welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_YES;
            uiMessageBox.ButtonRightName =  welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations.BUTTON_NO;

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

            // Ends the wait for closes that do not go through any handler above.
            uiMessageBox.Closed += (sender, args) => isOpen = false;

            // A failed Show clears isOpen so the wait returns immediately.
            try
            {
                uiMessageBox.Show();
            }
            catch (Exception ex) { isOpen = false; }

            // Polls off the UI thread so the UI thread remains free to run the handlers that end
            // it.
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

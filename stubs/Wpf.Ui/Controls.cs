// Stand-in for the WPF-UI 2 package (lepoco/wpfui): windows, pages and controls in the theme's brushes.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Common;

namespace Wpf.Ui.Controls
{
    public class UiWindow : Window
    {
        public UiWindow()
        {
            SetResourceReference(BackgroundProperty, "ApplicationBackgroundBrush");
            SetResourceReference(ForegroundProperty, "TextFillColorPrimaryBrush");
        }
    }

    public class UiPage : Page
    {
        public UiPage()
        {
            SetResourceReference(BackgroundProperty, "ApplicationBackgroundBrush");
            SetResourceReference(ForegroundProperty, "TextFillColorPrimaryBrush");
        }
    }

    public class Card : ContentControl
    {
        static Card()
        {
            // White until a theme gives the card its brush: the pages read Background.
            BackgroundProperty.OverrideMetadata(typeof(Card), new FrameworkPropertyMetadata(Brushes.White));
        }

        public Card()
        {
            SetResourceReference(BackgroundProperty, "CardBackgroundBrush");
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Background, null, new Rect(RenderSize));
        }
    }

    /// <summary>A text box whose text is the password.</summary>
    public class PasswordBox : TextBox
    {
        public string Password
        {
            // In this stub Password is simply Text, so typed characters show unmasked, unlike
            // WPF-UI, whose PasswordBox shows mask characters in Text and keeps the real value in
            // Password.
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// A dialog window: its content above the footer, or, without a footer, the left and right buttons, which raise their events.
    /// </summary>
    public class MessageBox : Window
    {
        public bool ShowFooter { get; set; }

        public object? Footer { get; set; }

        public bool MicaEnabled { get; set; }

        /// <summary>
        /// The left button never receives this appearance in this stub, unlike WPF-UI, which styles
        /// that button with it.
        /// </summary>
        public ControlAppearance ButtonLeftAppearance { get; set; }

        public string ButtonLeftName { get; set; } = "OK";

        public string ButtonRightName { get; set; } = "Close";

        public event RoutedEventHandler? ButtonLeftClick;

        public event RoutedEventHandler? ButtonRightClick;

        public MessageBox()
        {
            Width = 400;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            SetResourceReference(BackgroundProperty, "ApplicationBackgroundBrush");
            SetResourceReference(ForegroundProperty, "TextFillColorPrimaryBrush");
        }

        public new void Show()
        {
            object? footer = Footer;
            if (footer is null)
            {
                var left = new Button { Content = ButtonLeftName, Margin = new Thickness(0, 0, 8, 0) };
                var right = new Button { Content = ButtonRightName };
                left.Click += (sender, args) => ButtonLeftClick?.Invoke(sender, args);
                right.Click += (sender, args) => ButtonRightClick?.Invoke(sender, args);
                footer = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Children = { left, right } };
            }

            object body = Content;
            Content = null;
            var footerPresenter = new ContentPresenter { Content = footer, Margin = new Thickness(0, 12, 0, 0) };
            DockPanel.SetDock(footerPresenter, Dock.Bottom);
            Content = new DockPanel { Margin = new Thickness(16), Children = { footerPresenter, new ContentPresenter { Content = body } } };
            base.Show();
        }
    }
}

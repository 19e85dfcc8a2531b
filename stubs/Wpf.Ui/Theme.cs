// Stand-in for the WPF-UI 2 package (lepoco/wpfui): the light and dark theme as application brushes.
using System.Windows;
using System.Windows.Media;

namespace Wpf.Ui.Appearance
{
    public enum ThemeType
    {
        Unknown,
        Dark,
        Light,
        HighContrast,
    }

    public enum BackgroundType
    {
        Unknown,
        None,
        Mica,
        Acrylic,
        Tabbed,
        Auto,
    }

    public static class Theme
    {
        private static ThemeType _appTheme = ThemeType.Light;

        public static ThemeType GetAppTheme()
        {
            return _appTheme;
        }

        /// <summary>
        /// Swaps the application's background, card and text brushes, which the stand-in controls use.
        /// </summary>
        public static void Apply(ThemeType themeType, BackgroundType backgroundEffect = BackgroundType.Mica, bool updateAccent = true, bool forceBackground = false)
        {
            _appTheme = themeType;
            bool dark = themeType == ThemeType.Dark;
            ResourceDictionary resources = Application.Current.Resources;
            resources["ApplicationBackgroundBrush"] = new SolidColorBrush(dark ? Color.FromRgb(0x20, 0x20, 0x20) : Color.FromRgb(0xFA, 0xFA, 0xFA));
            resources["CardBackgroundBrush"] = new SolidColorBrush(dark ? Color.FromRgb(0x2B, 0x2B, 0x2B) : Color.FromRgb(0xFF, 0xFF, 0xFF));
            resources["TextFillColorPrimaryBrush"] = dark ? Brushes.White : Brushes.Black;
        }
    }
}

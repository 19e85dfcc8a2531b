/*
 * Drives the settings page. Each navigation applies the saved language code to the thread culture
 * and sets the language flags, while the first navigation also reads the active theme and assembly
 * version. Commands store a language or theme in Settings.Default, switch the thread culture, and
 * apply a Wpf.Ui theme, raising ChangeHoverColor only after a real theme change. Other commands
 * open the license box, imprint, wiki or mail handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Wpf.Ui.Appearance;
using Wpf.Ui.Common.Interfaces;
using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using welviBex.Backup.BackupAssistant.SettingsLibary;
using welviBex.Backup.BackupAssistant.GUI.Views.Controls;
using Microsoft.Win32;
using System.Threading.Tasks;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels;

public partial class SettingsViewModel : ObservableObject, INavigationAware
{
    /// <summary>
    /// Set by InitializeViewModel so the theme and version are read only once per view-model
    /// instance.
    /// </summary>
    private bool _isInitialized;

    [ObservableProperty]
    private string _appVersion = string.Empty;

    [ObservableProperty]
    private ThemeType _currentTheme;

    /// <summary>
    /// Options for the language picker; SaveLanguage compares the picked text against these same
    /// two strings.
    /// </summary>
    private IEnumerable<string> _comboCollection = Array.Empty<string>();
    public IEnumerable<string> ComboCollection
    {
        get => _comboCollection;
        set => SetProperty(ref _comboCollection, value);
    }

    /// <summary>
    /// After OnNavigatedTo or a language change, exactly one of the two flags is true; German is
    /// the starting default.
    /// </summary>
    [ObservableProperty]
    public bool languageDe = true;

    [ObservableProperty]
    public bool languageEn = false;

    /// <summary>
    /// Stays empty until the picker sets it; SaveLanguage ignores any value other than the two list
    /// entries.
    /// </summary>
    [ObservableProperty]
    public string? languageCombo = "";


    public void OnNavigatedTo()
    {
        // This runs on every navigation, not only the first, so a language saved earlier takes
        // effect when the page is shown again.
        var culture = new CultureInfo(Settings.Default.languageCode);
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;

        ComboCollection = new[] { "Deutsch", "Englisch" };

        if (!_isInitialized)
            InitializeViewModel();

        // Any stored code other than de-DE, such as en-US, selects the English flag.
        if (Settings.Default.languageCode == "de-DE")
        {
            this.LanguageDe = true;
            this.LanguageEn = false;
        }
        else
        {
            this.LanguageDe = false;
            this.LanguageEn = true;
        }       
    }

    public void OnNavigatedFrom() { }

    [RelayCommand]
    public void OpenServerLicense()
    {           
        var mb = new MessageBoxLicenseBig();           
        mb.Show(Translations.SETTINGS_LICENSESERVER, false);
    }


    private void InitializeViewModel()
    {
        // Example: with a dark app theme, CurrentTheme becomes ThemeType.Dark and the version line
        // ends in the assembly version, such as 1.0.0.0.
        CurrentTheme = Wpf.Ui.Appearance.Theme.GetAppTheme();
        AppVersion = $"welviBex.Backup.BackupAssistant.GUI - {GetAssemblyVersion()}";
        _isInitialized = true;
    }

    private string GetAssemblyVersion()
    {
        return Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? string.Empty;
    }


    [RelayCommand]
    public void OpenImprint()
    {
        var psi = new ProcessStartInfo
        {
            FileName = "https://manage.vendor.example/imprint",
            UseShellExecute = true
        };

        Process.Start(psi);
    }


    [RelayCommand]
    public async Task MailToWelviBex()
    {
        string email = "support@vendor.example";
        string key = "mailto:";

        // Failures while reading the registry or launching the handler are caught and dropped, so
        // the command ends without feedback.
        try
        {
            string value;
            // The mail link starts only when a mailto handler is registered under the classes
            // root; a missing key or an empty default value skips it.
            using (RegistryKey classes = Registry.ClassesRoot.OpenSubKey(@"mailto\shell\open\command"))
            {
                value = (classes?.GetValue(null) as string);
            }
            if (!string.IsNullOrEmpty(value))
            {
                Process.Start(new ProcessStartInfo { FileName = key + email, UseShellExecute = true });
            }
        }
        catch (Exception)
        {

        }
    }

    [RelayCommand]
    public void OpenWiki()
    {
        var psi = new ProcessStartInfo
        {
            FileName = "https://wiki.vendor.example/index.php/Backup",
            UseShellExecute = true
        };

        Process.Start(psi);
    }

    public event EventHandler? ChangeHoverColor;

    public void ChangeHoverColorExecute()
    {
        ChangeHoverColor?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    public void SaveLanguage()
    {
        // Reads the backing field, which the generated LanguageCombo property writes; only Deutsch
        // and Englisch map to a code.
        if (this.languageCombo == "Deutsch")
        {
            Settings.Default.languageCode = "de-DE";
            Settings.Default.Save();
            // The code is stored, but the thread culture is not switched here; OnNavigatedTo
            // applies it on the next navigation to this page.
            System.Windows.MessageBox.Show(Translations.SETTINGS_SAVELANGUAGE);
        }

        else if (this.languageCombo == "Englisch")
        {
            Settings.Default.languageCode = "en-US";
            Settings.Default.Save();
            System.Windows.MessageBox.Show(Translations.SETTINGS_SAVELANGUAGE);
        }
    }


    [RelayCommand]
    private void OnLanguageChange(string parameter)
    {
        // Changes only the thread culture and the flags, not Settings.Default; an unknown
        // parameter falls back to German.
        switch (parameter)
        {
            case "de-DE":
                var germanCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentCulture = germanCulture;
                Thread.CurrentThread.CurrentUICulture = germanCulture;
                this.LanguageDe = true;
                this.LanguageEn = false;
                break;
            case "en-US":
                var englishCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = englishCulture;
                Thread.CurrentThread.CurrentUICulture = englishCulture;
                this.LanguageEn = true;
                this.LanguageDe = false;
                break;
            default:
                var defaultCulture = new CultureInfo("de-DE");
                Thread.CurrentThread.CurrentCulture = defaultCulture;
                Thread.CurrentThread.CurrentUICulture = defaultCulture;
                this.LanguageDe = true;
                this.LanguageEn = false;
                break;
        }
    }


    [RelayCommand]
    private void OnChangeTheme(string parameter)
    {
        if (parameter == "theme_light")
        {
            // When light is already active, only the stored choice is refreshed; the theme is not
            // reapplied and the event is not raised.
            if (CurrentTheme == ThemeType.Light)
            {
                Settings.Default.themeCode = "Light";
                Settings.Default.Save();
                return;
            }

            Wpf.Ui.Appearance.Theme.Apply(ThemeType.Light, BackgroundType.Mica, updateAccent: true, forceBackground: false);
            CurrentTheme = ThemeType.Light;

            Settings.Default.themeCode = "Light";
            Settings.Default.Save();

            ChangeHoverColorExecute();
        }
        else
        {
            // Any parameter other than theme_light, including null, takes this dark branch; if
            // dark is already current, only the stored code is saved.
            if (CurrentTheme == ThemeType.Dark)
            {
                Settings.Default.themeCode = "Dark";
                Settings.Default.Save();
                return;
            }

            Settings.Default.themeCode = "Dark";
            Settings.Default.Save();

            Wpf.Ui.Appearance.Theme.Apply(ThemeType.Dark, BackgroundType.Mica, updateAccent: true, forceBackground: false);
            CurrentTheme = ThemeType.Dark;

            ChangeHoverColorExecute();
        }
    }
}

/*
 * A settings page that saves the current card background and text foreground as strings in the
 * shared settings. It does this whenever a theme radio button is clicked or the view model raises
 * ChangeHoverColor.
 */
using System;
using System.Windows;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using Wpf.Ui.Common.Interfaces;
using Wpf.Ui.Controls;

namespace welviBex.Backup.BackupAssistant.GUI.Views.Pages
{
    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : UiPage, INavigableView<SettingsViewModel>
    {
        public SettingsViewModel ViewModel
        {
            get;
        }
        public Settings(SettingsViewModel viewModel)
        {
            ViewModel = viewModel;
            // The handler reads MainContentCard and ForegroundTextBox, which exist only after
            // InitializeComponent.
            ViewModel.ChangeHoverColor += ChangeHoverColor;
            InitializeComponent();
        }

        /// <summary>
        /// Stores the brush strings as they are at the moment the click event runs, and Save
        /// persists them.
        /// </summary>
        private void LightThemeRadioButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsLibary.Settings.Default.hoverBackground = MainContentCard.Background.ToString();
            SettingsLibary.Settings.Default.textForeground = ForegroundTextBox.Foreground.ToString();
            SettingsLibary.Settings.Default.Save();
        }
        private void DarkThemeRadioButton_Click(object sender, RoutedEventArgs e)
        {
            SettingsLibary.Settings.Default.hoverBackground = MainContentCard.Background.ToString();
            SettingsLibary.Settings.Default.textForeground = ForegroundTextBox.Foreground.ToString();
            SettingsLibary.Settings.Default.Save();
        }

        /// <summary>
        /// Public so the view model's event can target it; it does the same work as the two click
        /// handlers.
        /// </summary>
        public void ChangeHoverColor(object? sender, EventArgs e)
        {
            SettingsLibary.Settings.Default.hoverBackground = MainContentCard.Background.ToString();
            SettingsLibary.Settings.Default.textForeground = ForegroundTextBox.Foreground.ToString();
            SettingsLibary.Settings.Default.Save();
        }
    }
}

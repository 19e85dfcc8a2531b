/*
 * Builds one generic host when the class is first used, registering the hosted startup service,
 * the page service, the four agent services and the main window with every page and view model as
 * singletons. On startup the handler applies the saved language and theme before starting the
 * host, whose hosted service shows the main window; on exit it stops and disposes the host.
 */
using System.Globalization;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using welviBex.Backup.BackupAssistant.GUI.Services;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using welviBex.Backup.BackupAssistant.GUI.Views;
using welviBex.Backup.BackupAssistant.GUI.Views.Pages;
using welviBex.Backup.BackupAssistant.Infrastructure;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.Infrastructure.SystemHandler;
using Wpf.Ui.Appearance;
using Wpf.Ui.Mvvm.Contracts;

namespace welviBex.Backup.BackupAssistant.GUI;

/// <summary>
/// The start: a generic host with the services, view models and pages; ApplicationHostService shows the Container.
/// </summary>
public partial class App
{
    /// <summary>
    /// As singletons, each page and view model is created once and the same instance returns on
    /// every resolve, so a page keeps its state between navigations.
    /// </summary>
    private static readonly IHost _host = Host
        .CreateDefaultBuilder()
        .ConfigureServices((context, services) =>
        {
            services.AddHostedService<ApplicationHostService>();
            services.AddSingleton<IPageService, PageService>();

            services.AddSingleton<IInstallerService, InstallerService>();
            services.AddSingleton<IAgentConfigurationService, AgentConfigurationService>();
            services.AddSingleton<IAgentFunctionService, AgentFunctionService>();
            services.AddSingleton<IReRegisterService, ReRegisterService>();

            services.AddSingleton<INavigationWindow, Container>();
            services.AddSingleton<ContainerViewModel>();
            services.AddSingleton<Home>();
            services.AddSingleton<HomeViewModel>();
            services.AddSingleton<AgentInstaller>();
            services.AddSingleton<AgentInstallerViewModel>();
            services.AddSingleton<Views.Pages.Settings>();
            services.AddSingleton<SettingsViewModel>();
        }).Build();

    private async void OnStartup(object sender, StartupEventArgs e)
    {
        // The culture is set before the host starts so that windows and pages created afterwards
        // get translated texts; the default "de-DE" gives German.
        var culture = new CultureInfo(SettingsLibary.Settings.Default.languageCode);
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
        // The stored text must name a ThemeType member, such as the default Light.
        Theme.Apply(Enum.Parse<ThemeType>(SettingsLibary.Settings.Default.themeCode));

        await _host.StartAsync();
    }

    private async void OnExit(object sender, ExitEventArgs e)
    {
        await _host.StopAsync();
        _host.Dispose();
    }
}

/*
 * Hosted service that, when the generic host starts, opens the main navigation window and
 * navigates it to the Home page, unless a Container window is already open; stopping the host does
 * nothing.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Linq;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using welviBex.Backup.BackupAssistant.GUI.Views;
using welviBex.Backup.BackupAssistant.GUI.Views.Pages;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;
using Wpf.Ui.Mvvm.Contracts;

namespace welviBex.Backup.BackupAssistant.GUI.Services;

public class ApplicationHostService : IHostedService
{
    private readonly IServiceProvider _serviceProvider;
    private INavigationWindow _navigationWindow;

    public ApplicationHostService(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public async Task StartAsync(CancellationToken cancellationToken)
    {
        await HandleActivationAsync();
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        await Task.CompletedTask;
    }
    
    private async Task HandleActivationAsync()
    {
        await Task.CompletedTask;

        // Skips the whole step when a Container window already exists, so a second start creates
        // no extra main window.
        if (!Application.Current.Windows.OfType<Container>().Any())
        {
            using IServiceScope serviceScope = _serviceProvider.CreateScope();

            // INavigationWindow must be registered: otherwise the as-cast gives null, the
            // null-forgiving operator hides it, and ShowWindow throws.
            _navigationWindow = (serviceScope.ServiceProvider.GetService(typeof(INavigationWindow))
                as INavigationWindow)!;

            _navigationWindow.ShowWindow();

            _navigationWindow.Navigate(typeof(Home));
        }

        await Task.CompletedTask;
    }
}

/*
 * Resolves page instances from the dependency-injection container for the navigation framework,
 * rejecting any requested type that is not a FrameworkElement.
 */
using System;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Mvvm.Contracts;

namespace welviBex.Backup.BackupAssistant.GUI.Services;

public class PageService : IPageService
{
    private readonly IServiceProvider _serviceProvider;

    public PageService(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    public T GetPage<T>() where T : class
    {
        // The type is checked before any resolution, so a non-control type throws
        // InvalidOperationException even if it is registered.
        if (!typeof(FrameworkElement).IsAssignableFrom(typeof(T)))
            throw new InvalidOperationException("The page should be a WPF control.");

        using IServiceScope scope = _serviceProvider.CreateScope();
        return (T)scope.ServiceProvider.GetService(typeof(T));
    }

    public FrameworkElement GetPage(Type pageType)
    {
        if (!typeof(FrameworkElement).IsAssignableFrom(pageType))
            throw new InvalidOperationException("The page should be a WPF control.");

        using IServiceScope scope = _serviceProvider.CreateScope();
        // An unregistered type, or one that does not resolve to a FrameworkElement, yields null.
        return scope.ServiceProvider.GetService(pageType) as FrameworkElement;
    }
}

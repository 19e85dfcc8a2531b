// Stand-in for the WPF-UI 2 package (lepoco/wpfui): the enums and interfaces the assistant uses.
using System;
using System.Windows;

[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.lepo.co/wpfui/2022/xaml", "Wpf.Ui.Controls")]

namespace Wpf.Ui.Common
{
    /// <summary>
    /// Only two values here; WPF-UI also has Danger and others.
    /// </summary>
    public enum ControlAppearance
    {
        Primary,
        Secondary,
    }
}

namespace Wpf.Ui.Common.Interfaces
{
    /// <summary>A view model that hears when its page is shown and left.</summary>
    public interface INavigationAware
    {
        void OnNavigatedTo();

        void OnNavigatedFrom();
    }

    /// <summary>A page with its view model.</summary>
    public interface INavigableView<out T>
    {
        T ViewModel { get; }
    }
}

namespace Wpf.Ui.Mvvm.Contracts
{
    /// <summary>The main window, which shows the pages.</summary>
    public interface INavigationWindow
    {
        void ShowWindow();

        bool Navigate(Type pageType);
    }

    /// <summary>Gives the page of a type.</summary>
    public interface IPageService
    {
        T? GetPage<T>() where T : class;

        FrameworkElement? GetPage(Type pageType);
    }
}

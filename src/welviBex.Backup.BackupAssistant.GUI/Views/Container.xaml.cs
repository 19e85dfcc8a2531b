/*
 * Shows pages in one frame. A button carries a page type in its Tag and its click handler passes
 * that type to Navigate. Navigate asks the page service for the page, tells the old page's view
 * model it is left, shows the new page and tells its view model it is shown.
 */
using System.Windows;
using welviBex.Backup.BackupAssistant.GUI.ViewModels;
using Wpf.Ui.Common.Interfaces;
using Wpf.Ui.Controls;
using Wpf.Ui.Mvvm.Contracts;

namespace welviBex.Backup.BackupAssistant.GUI.Views
{
    /// <summary>
    /// The main window: the navigation buttons and the frame that shows the pages.
    /// </summary>
    public partial class Container : UiWindow, INavigationWindow
    {
        private readonly IPageService _pageService;

        private FrameworkElement _currentPage;

        public ContainerViewModel ViewModel
        {
            get;
        }

        public Container(ContainerViewModel viewModel, IPageService pageService)
        {
            ViewModel = viewModel;
            _pageService = pageService;
            InitializeComponent();
        }

        public void ShowWindow()
        {
            Show();
        }

        /// <summary>
        /// Returns false and keeps the current page when the page service has none for the type. A
        /// view model is notified only if it implements INavigationAware, which the covariance of
        /// INavigableView allows; other pages are shown without notice.
        /// </summary>
        public bool Navigate(Type pageType)
        {
            FrameworkElement page = _pageService.GetPage(pageType);
            if (page is null)
            {
                return false;
            }

            (_currentPage as INavigableView<INavigationAware>)?.ViewModel.OnNavigatedFrom();
            _currentPage = page;
            RootFrame.Navigate(page);
            (page as INavigableView<INavigationAware>)?.ViewModel.OnNavigatedTo();
            return true;
        }

        private void NavigateTo(object sender, RoutedEventArgs e)
        {
            Navigate((Type)((FrameworkElement)sender).Tag);
        }
    }
}

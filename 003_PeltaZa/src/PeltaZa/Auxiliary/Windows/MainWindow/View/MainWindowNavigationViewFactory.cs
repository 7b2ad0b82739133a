/*
 * Builds the left NavigationView with the back button hidden and the pane closed, and binds its
 * main and footer items to NavigationViewMenuItems and NavigationViewFooterMenuItems on whatever
 * DataContext it receives.
 */
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Windows.MainWindow.View
{
    internal static class MainWindowNavigationViewFactory
    {
        /// <summary>
        /// Creates left menu bound to the view model menu items
        /// </summary>
        public static NavigationView CreateNavigationView()
        {
            var navigationView = new NavigationView
            {
                IsBackButtonVisible = NavigationViewBackButtonVisible.Collapsed,
                IsPaneOpen = false
            };

            // These bindings have no Source, so they resolve against the view model once
            // MainWindow sets it as DataContext.
            navigationView.SetBinding(NavigationView.MenuItemsSourceProperty, new Binding("NavigationViewMenuItems"));
            navigationView.SetBinding(NavigationView.FooterMenuItemsSourceProperty, new Binding("NavigationViewFooterMenuItems"));

            return navigationView;
        }
    }
}

using PeltaZa.Navigation.NavigationManagement;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Controls.SubTabManager
{
    /// <summary>
    /// Header of a sub tab: the title of the route the tab holds and the search bar of its page,
    /// which is shown once the page's searches have run.
    /// </summary>
    internal class VSSubTabItemHeader : UserControl
    {
        private readonly Wpf.Ui.Controls.TextBox _searchBar;

        public NavigationRouteItem connectedNavigationRouteItem { get; set; }

        public VSSubTabItemHeader(NavigationRouteItem navigationRouteItem)
        {
            connectedNavigationRouteItem = navigationRouteItem;

            _searchBar = new Wpf.Ui.Controls.TextBox
            {
                Visibility = Visibility.Collapsed,
                MinWidth = 150,
                Margin = new Thickness(10, 0, 0, 0)
            };

            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new System.Windows.Controls.TextBlock
            {
                Text = navigationRouteItem?.Title,
                VerticalAlignment = VerticalAlignment.Center
            });
            panel.Children.Add(_searchBar);
            Content = panel;
        }

        public void MakeVisibleSearchBar(object? sender, EventArgs e)
        {
            _searchBar.Visibility = Visibility.Visible;
        }
    }
}

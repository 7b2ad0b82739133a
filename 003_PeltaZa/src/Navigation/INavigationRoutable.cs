using PeltaZa.Navigation.NavigationManagement;

namespace PeltaZa.Navigation
{
    /// <summary>
    /// A page that is opened in a sub tab and knows the route item of that tab.
    /// </summary>
    internal interface INavigationRoutable
    {
        NavigationRouteItem connectedNavigationRouteItem { get; set; }
    }
}

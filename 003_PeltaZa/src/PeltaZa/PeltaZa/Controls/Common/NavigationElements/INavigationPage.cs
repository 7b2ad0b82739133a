using System.Collections.Generic;
using System.Windows.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    /// <summary>
    /// Contract for pages built by NavigationRouteItem.CreatePage. All three hooks have default
    /// bodies, so implementers override only what they need.
    /// </summary>
    internal interface INavigationPage
    {
        NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        List<KeyValuePair<string, object>> AnotherArgs { get;  set; }
        /// <summary>
        /// use it for init main navigation controls and navigation view back arrow connections
        /// </summary>
        virtual void InitNavigation()
        {

        }
         virtual void NavigatedBack()
        {

        }
        /// <summary>
        /// The default lets the page be left for any destination route.
        /// </summary>
        virtual bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
    }
}

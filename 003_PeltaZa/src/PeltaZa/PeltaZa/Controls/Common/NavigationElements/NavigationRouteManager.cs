/*
 * Holds two fixed catalogues: route groups with their icons, and route items with the page type
 * each one opens. CreateNavigationRoutesFromEnumDictionary turns a mapping from group enum to item
 * enums into new NavigationRoute objects filled from those catalogues. The other lookups return
 * the first catalogue entry matching a title or enum, or null when none does.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Pages.GroupsRightsPage.View;
using PeltaZa.Pages.SamplePage;
using System.Collections.Generic;
using System.Linq;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal static class NavigationRouteManager
    {
        /// <summary>
        /// use NavigationRouteItemEnums to create NavigationRoute with NavigationRouteItems
        /// </summary>
        public static List<NavigationRoute> RoutesLibrary = new List<NavigationRoute>()
        {
            new NavigationRoute(NavigationRouteItemEnums.GroupsAndPermissions){
                Icon = new SymbolIcon(SymbolRegular.Alert24, 24)},
            new NavigationRoute(NavigationRouteItemEnums.Sales){
                Icon = new SymbolIcon(SymbolRegular.Alert24, 24)}
        };
        /// <summary>
        /// use NavigationRouteItemEnums to create NavigationRoute with NavigationRouteItems
        /// </summary>
        public static List<NavigationRouteItem> RouteItemsLibrary = new List<NavigationRouteItem>()
        {
            new NavigationRouteItem(NavigationRouteItemEnums.GroupsAndPermissions){
                // Catalogue items carry only their enum-derived title and page type; RoutePath and
                // Name stay unset here.
                PageType = typeof(GroupsRightsPageView)
            },
            new NavigationRouteItem(NavigationRouteItemEnums.UserPage){
                PageType = typeof(SampleUserPage)
            },
        };

        /// <summary>
        /// Example: a key GroupsAndPermissions listing GroupsAndPermissions and Sales gives one
        /// route with the catalogue icon holding only the GroupsAndPermissions item, since Sales
        /// has no entry in RouteItemsLibrary; a key absent from RoutesLibrary, such as UserPage,
        /// yields no route. Routes come out in the dictionary's enumeration order, and an item enum
        /// listed twice is added twice.
        /// </summary>
        public static List<NavigationRoute> CreateNavigationRoutesFromEnumDictionary(Dictionary<NavigationRouteItemEnums, List<NavigationRouteItemEnums>> navigationEnums)
        {
            var listNavigationRoute = new List<NavigationRoute>();
            foreach (var pair in navigationEnums)
            {
                var navigationRouteFromRouteLibrary = RoutesLibrary.FirstOrDefault(r => r.NavigationRouteEnum == pair.Key);
                if (navigationRouteFromRouteLibrary != null)
                {
                    NavigationRoute newNavigationRoute = new NavigationRoute(pair.Key) { Icon = navigationRouteFromRouteLibrary.Icon };
                    foreach (var itemEnum in pair.Value)
                    {
                        var navigationRouteItemFromRouteItemLibrary = RouteItemsLibrary.FirstOrDefault(i => i.NavigationRouteItemEnum == itemEnum);
                        if (navigationRouteItemFromRouteItemLibrary != null)
                        {
                            // The catalogue instance itself is added rather than a copy, so every
                            // route built from it and the catalogue share the same item object.
                            newNavigationRoute.NavigationRouteItems.Add(navigationRouteItemFromRouteItemLibrary);
                        }
                    }
                    listNavigationRoute.Add(newNavigationRoute);
                }
            }
            return listNavigationRoute;
        }

        public static NavigationRouteItem GetRouteItemByTitle(string title)
        {
            // Exact, case-sensitive title match; catalogue titles are the enum text produced by
            // EnumUtils.
            return RouteItemsLibrary.FirstOrDefault(x => x.Title == title);
        }
        /// <summary>
        /// use enums as paremiters to get instances of NavigationRouteItem or NavigationRoute from each its libraries 
        /// </summary>
        /// <param name="navigationRouteEnum"></param>
        /// <returns></returns>
        public static NavigationRoute GetRoutesLibraryByNavigationRouteEnums(NavigationRouteItemEnums navigationRouteEnum)
        {
            return RoutesLibrary.FirstOrDefault(x => x.NavigationRouteEnum == navigationRouteEnum);
        }
        /// <summary>
        /// use enums as paremiters to get instances of NavigationRouteItem or NavigationRoute from each its libraries 
        /// </summary>
        /// <param name="navigationRouteItemEnums"></param>
        /// <returns></returns>
        public static NavigationRouteItem GetRoutesItemByNavigationRouteItemsEnums(NavigationRouteItemEnums navigationRouteItemEnums)
        {
            return RouteItemsLibrary.FirstOrDefault(x => x.NavigationRouteItemEnum == navigationRouteItemEnums);
        }
    }
}

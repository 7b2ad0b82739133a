/*
 * Turns navigation URI strings into chains of route items drawn from NavigationDictionary, and
 * turns a history chain back into a path. ParseFullPathUri strips the scheme prefix and the query.
 * PathPartParse then resolves every cumulative path prefix through
 * GetNavigationRouteItemFromDictionary, and brace groups become key/value Args on the item named
 * just before them. If any prefix can't be resolved, the whole parse returns null.
 */
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Navigation.NavigationUri;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PeltaZa.Navigation.NavigationUri
{
    internal static class NavigationUriManager
    {
        public static NavigationRouteItem ParseUri(string uri)
        {
            return new NavigationRouteItem(uri);
        }
        /// <summary>
        /// Joins only the last segment of each RoutePath, so Args are dropped. For example,
        /// "/management" then "/management/groupsandpermissions" gives
        /// "/management/groupsandpermissions", and an empty list gives "".
        /// </summary>
        public static string ParseUriFromHistoryItems(List<NavigationRouteItem> history)
        {
            string uri = "";
            foreach (var item in history)
            {
                var lastElement = item.RoutePath.Split('/').Last();
                uri += "/" + lastElement;

            }
            return uri;
        }
        public static List<NavigationRouteItem>? ParseFullPathUri(string uri)
        {
            return PathPartParse(uri.Replace("jtm:/", "").Split('?')[0]);
        }
        public static NavigationRouteItem? GetRouteItemByUri(string navigationUri)
        {
            return NavigationDictionary.RoutePages.FirstOrDefault(x => x.RoutePath == navigationUri);
        }
        public static NavigationRouteItem? GetActionItemByUri(string navigationUri)
        {
            return NavigationDictionary.ActionPages.FirstOrDefault(x => x.RoutePath == navigationUri);
        }
        private static List<NavigationRouteItem>? PathPartParse(string pathPart)
        {
            var pathParts = new List<string>();
            // Each '/' after index 0 closes a prefix unless it follows '}'. For example,
            // "/management/groupsandpermissions/usersingroup{id:5}" yields "/management",
            // "/management/groupsandpermissions", then the whole string, so parents come before
            // children.
            for (int index = 1; index < pathPart.Length; index++)
            {
                if (pathPart[index] == '/' && pathPart[index - 1] != '}')
                {
                    pathParts.Add(pathPart.Substring(0, index));
                }
            }
            pathParts.Add(pathPart);
            var navigationItems = new List<NavigationRouteItem>();
            foreach( var partOfPath in pathParts )
            {
                var fullRoutePath = partOfPath.Split('{')[0];
                var navigationRouteItem = GetNavigationRouteItemFromDictionary(fullRoutePath);
                if(navigationRouteItem == null)
                {
                    return null;
                }
                if(partOfPath.Contains('{'))
                {
                    // Text between the first '{' and '}' is split on commas and empty pieces are
                    // skipped. "id:5" gives key "id" with the string value "5", and a piece
                    // without ':' makes the [1] index throw.
                    var arguments = partOfPath.Split(new char[] { '{', '}' })[1].Split(',');
                    var argList = new List<KeyValuePair<string, object>>();
                    foreach(var arg in arguments)
                    {
                        if (!string.IsNullOrEmpty(arg))
                        {
                            var key = arg.Split(':')[0];
                            var value = arg.Split(":")[1];
                            var keyValue = new KeyValuePair<string,object>(key, value);
                            argList.Add(keyValue);
                        }
                    }
                    navigationRouteItem.Args = argList;
                }
                navigationItems.Add(navigationRouteItem);
            }
           return navigationItems;
        }
        private static NavigationRouteItem? GetNavigationRouteItemFromDictionary(string fullRoutePath)
        {
            NavigationRouteItem? navigationRouteItem;
            var routeItem = GetRouteItemByUri(fullRoutePath);
            if (routeItem == null)
            {
                // A path missing from RoutePages is looked up in ActionPages by its last segment
                // alone, then given the full path. So
                // "/bookkeeping/manufacturersviewerview/managemanufacturersview" becomes the
                // manufacturers action at that full path.
                routeItem = GetActionItemByUri("/" + fullRoutePath.Split('/').Last());
                if (routeItem == null)
                {
                    return null;
                }
                navigationRouteItem = new NavigationRouteItem(routeItem);
                navigationRouteItem.RoutePath = fullRoutePath;
            }
            else
            {
                 navigationRouteItem = new NavigationRouteItem(routeItem);
            }
            return navigationRouteItem;
        }
    }
}

/*
 * Static hub for app navigation: it holds the main NavigationView menu plus the frame control and
 * root page registered by the most recently loaded root page. Navigate first tries to highlight
 * the menu item whose target page type is the root page for the URI's first segment, then hands
 * the parsed route to the current frame control. NavigateAction appends a relative URI to the path
 * rebuilt from the breadcrumb titles, and NavigateBack delegates back navigation; both need
 * CurrentFrameNavigationControl to be set.
 */
using PeltaZa.Controls.FrameNavigation;
using PeltaZa.Navigation.NavigationControllerPages;
using PeltaZa.Navigation.NavigationUri;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal static class GlobalNavigationManager
    {
        public static Wpf.Ui.Controls.NavigationView MainNavigationView { get; set; }
        public static FrameNavigationControl CurrentFrameNavigationControl { get; set; }
        public static RootNavigationControllerBasePage CurrentRootNavigationControllerBasePage { get; set; }
        /// <summary>
        /// When false, IsCurrentFrameNavigataionControlAcceptsNavigate skips asking the frame and
        /// simply returns true.
        /// </summary>
        public static bool IsAksAcceptNavigation = true;
        public static void Navigate(string uri, List<KeyValuePair<string, object>> args = null)
        {
            if (string.IsNullOrWhiteSpace(uri))
                return;

            // Attempt to sync nav menu with initial page in root page
            try
            {
                // Example: "/admission/groups" splits to "admission" and "groups", so
                // rootInitialUri is "/admission", which NavigationRootHelper maps
                // case-insensitively to the root page type whose InitialPageUri equals it. A URI
                // with no segments gives an empty string, which finds no type.
                var firstSegment = uri.Split('/', System.StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                var rootInitialUri = firstSegment != null ? "/" + firstSegment : string.Empty;
                var rootType = PeltaZa.Navigation.NavigationManagement.NavigationRootHelper.GetRootTypeByInitialPageUri(rootInitialUri);
                // Menu syncing is best effort: any exception is swallowed so the navigation below
                // still runs, and without a matching root type the active item stays as it was.
                if (rootType != null && MainNavigationView != null)
                {
                    SetActiveNavigationItem(rootType);
                }
            }
            catch { }

            // Before any root page has loaded there is no frame to navigate, so the call only
            // syncs the menu.
            if (CurrentFrameNavigationControl == null)
                return;

            var navigationRouteItemCollection = PeltaZa.Navigation.NavigationUri.NavigationUriManager.ParseFullPathUri(uri);
            CurrentFrameNavigationControl.Navigate(navigationRouteItemCollection, args);
        }

        private static void SetActiveNavigationItem(System.Type rootType)
        {
            foreach (var item in GetAllNavigationItems())
            {
                try
                {
                    // Sets IsActive only on items whose TargetPageType is the root type and clears
                    // it on the rest; a failure on one item does not stop the others.
                    item.IsActive = item.TargetPageType == rootType;
                }
                catch { }
            }
        }

        private static IEnumerable<Wpf.Ui.Controls.NavigationViewItem> GetAllNavigationItems()
        {
            if (MainNavigationView == null)
                yield break;

            foreach (var root in MainNavigationView.MenuItems.OfType<Wpf.Ui.Controls.NavigationViewItem>())
            {
                foreach (var item in EnumerateWithChildren(root))
                    yield return item;
            }
            foreach (var root in MainNavigationView.FooterMenuItems.OfType<Wpf.Ui.Controls.NavigationViewItem>())
            {
                foreach (var item in EnumerateWithChildren(root))
                    yield return item;
            }
        }

        /// <summary>
        /// Depth-first, parent before its children, recursing through nested MenuItems to any
        /// depth.
        /// </summary>
        private static IEnumerable<Wpf.Ui.Controls.NavigationViewItem> EnumerateWithChildren(Wpf.Ui.Controls.NavigationViewItem root)
        {
            yield return root;
            if (root.MenuItems != null)
            {
                foreach (var child in root.MenuItems.OfType<Wpf.Ui.Controls.NavigationViewItem>())
                {
                    foreach (var item in EnumerateWithChildren(child))
                        yield return item;
                }
            }
        }
        /// <summary>
        /// use it to create a new navitem from nav path and type level uri.
        /// for example 
        /// use CurrentFrameNavigationControl.Navigate(uri); in admissiopage on subpage navigation
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="args"></param>
        public static void NavigateAction(string uri, List<KeyValuePair<string, object>> args = null)
        {
            // The current breadcrumb titles are turned back into a path and the uri is
            // concatenated to it as given, so the relative uri extends the path currently shown.
            List<NavigationRouteItem> navigationRouteItemCollection = NavigationUriManager.ParseFullPathUri(
                 NavigationUriManager.ParseUriFromHistoryItems(CurrentFrameNavigationControl.frameBreadcrumbModel.NavigatedTitles.ToList()) + uri);

            CurrentFrameNavigationControl.Navigate(navigationRouteItemCollection, args);
        }
        /// <summary>
        /// use it to get back in active navarea
        /// </summary>
        /// <param name="args"></param>
        public static void NavigateBack( List<KeyValuePair<string, object>> args = null)
        {
            CurrentFrameNavigationControl.NavigateBack(args);
        }


        public static bool IsCurrentFrameNavigataionControlAcceptsNavigate()
        {
            // Returns true without consulting the frame when asking is switched off or no frame is
            // registered; otherwise the frame decides, given "mainnavigation" as the destination.
            if (!IsAksAcceptNavigation)
                return true;
            if (CurrentFrameNavigationControl == null)
                return true;

            return CurrentFrameNavigationControl.IsAcceptsNavigate("mainnavigation");
        }
    }
}

/*
 * Describes one navigable page: a display title, the page type to build, the route path it sits at
 * and arguments. CreatePage creates an instance of PageType, hands the new page this item and the
 * caller's arguments through INavigationPage, then runs its InitNavigation hook and the shared
 * element setup; ReactivatePageWithAnotherNavigationRouteItem repeats those steps for an existing
 * page. SetTitle is the only member that raises PropertyChanged, so bound titles refresh only
 * through it.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Pages.GroupsRightsPage.View;
using PeltaZa.Pages.SamplePage;
using PeltaZa.UxUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal class NavigationRouteItem:FrameworkElement, INotifyPropertyChanged
    {
        public List<KeyValuePair<string, object>> Args { get; set; } = new List<KeyValuePair<string, object>>();
        public IconElement Icon { get; set; }
        /// <summary>
        /// Name is the key used to resolve Title from locale and tokens
        /// </summary>
        public string Name;
        public string Title { get; set; }

        public System.Type PageType;
        public string RoutePath;
        public event PropertyChangedEventHandler PropertyChanged;

        public NavigationRouteItem(string name)
        {
            Name = name;
            var localizationKey = "navkey_" + name;
            // Title falls back to the raw name when there is no repository instance or it has no
            // non-blank text for "navkey_" plus the name.
            var localized = BL.Repository.MessagesRepository.Instance?.Get(localizationKey);
            Title = string.IsNullOrWhiteSpace(localized) ? name : localized;
        }
        public NavigationRouteItem(NavigationRouteItemEnums navigationRouteItemEnum)
        {
            NavigationRouteItemEnum = navigationRouteItemEnum;
            Title = EnumUtils.ToString(NavigationRouteItemEnum, false);
        }
        public NavigationRouteItem(NavigationRouteItem navigationRouteItem)
        {
            // Copies identity and display fields but not Args, so the copy starts with its own
            // empty argument list.
            NavigationRouteItemEnum = navigationRouteItem.NavigationRouteItemEnum;
            Title = navigationRouteItem.Title;
            Name = navigationRouteItem.Name;
            Icon = navigationRouteItem.Icon;
            RoutePath = navigationRouteItem.RoutePath;
            PageType = navigationRouteItem.PageType;
        }
        public void SetTitle(string Title)
        {
            this.Title = Title;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Title"));
        }

        public string GetLastElementInRoutePath()
        {
            // Example: RoutePath "/admission/groups" yields "/groups", and a path ending in "/"
            // yields just "/". RoutePath must not be null.
            return "/" + this.RoutePath.Split('/').Last();
        }
        public System.Windows.Controls.Page CreatePage(List<KeyValuePair<string, object>> args)
        {
            try
            {

                // Any failure, such as a null PageType or a page that does not implement
                // INavigationPage, is caught and yields null instead of a page.
                var page = (System.Windows.Controls.Page)Activator.CreateInstance(this.PageType);
                (page as INavigationPage).ConnectedNavigationRouteItem = this;
                //pass pages another args
                (page as INavigationPage).AnotherArgs = args;
                //make first init page navigation settings
                (page as INavigationPage).InitNavigation();
                FrameworkElementsUtils.PageElementsInit(page);

                return page;
            }
            catch (Exception)
            {

                return null;
            }

        }
        /// <summary>
        /// Unlike CreatePage, nothing is caught here, and the page keeps the AnotherArgs it already
        /// had.
        /// </summary>
        public System.Windows.Controls.Page ReactivatePageWithAnotherNavigationRouteItem(System.Windows.Controls.Page page)
        {
            (page as INavigationPage).ConnectedNavigationRouteItem = this;
            //make first init page navigation settings
            (page as INavigationPage).InitNavigation();
            FrameworkElementsUtils.PageElementsInit(page);

            return page;
        }
        public NavigationRouteItemEnums NavigationRouteItemEnum { get; set; }
    }
}

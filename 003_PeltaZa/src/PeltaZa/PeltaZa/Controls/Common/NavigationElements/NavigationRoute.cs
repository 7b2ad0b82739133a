using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Enums;
using PeltaZa.Pages.GroupsRightsPage.View;
using PeltaZa.Pages.SamplePage;
using System.Collections.Generic;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    /// <summary>
    /// A named group of route items, shown as one dashboard card.
    /// </summary>
    internal class NavigationRoute
    {
        private string _navigationRouteName { get; set; }
        public List<NavigationRouteItem> NavigationRouteItems;
        public string NavigationRouteName
        {
            get
            {
                return _navigationRouteName;
            }
            set
            {
                // Setting the name also overwrites Title, so a custom Title has to be set after
                // the name.
                _navigationRouteName = value;
                Title = value;
            }
        }
        /// <summary>
        /// use new SymbolIcon(SymbolRegular.Alert24, 24) to create new IconElement  needed in fluent themes
        /// </summary>
        public IconElement Icon { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// create empty navigation route with only name
        /// use new SymbolIcon(SymbolRegular.Alert24, 24) to create new IconElement  needed in fluent themes
        /// </summary>
        /// <param name="Name"></param>
        public NavigationRoute(string Name)
        {
            // Routes built from a name keep NavigationRouteEnum at its default value.
            this.NavigationRouteName = Name;
            NavigationRouteItems = new List<NavigationRouteItem>();
        }
        public NavigationRoute(NavigationRouteItemEnums navigationRouteEnum)
        {
            this.NavigationRouteEnum = navigationRouteEnum;
            // Both the name and the title come from the enum's text via EnumUtils.
            NavigationRouteName = EnumUtils.ToString(navigationRouteEnum, false);
            NavigationRouteItems = new List<NavigationRouteItem>();
        }
        public NavigationRouteItemEnums NavigationRouteEnum { get; set; }


    }
}

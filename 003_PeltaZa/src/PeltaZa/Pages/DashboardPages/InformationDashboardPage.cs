/*
 * Builds the information dashboard as one headed panel with two route cards, rendered by the base
 * page's Init once the panel is registered.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using System.Collections.Generic;

namespace PeltaZa.Pages.DashboardPages
{
    internal class InformationDashboardPage : DashboardBasePage, INavigationPage
    {
        public InformationDashboardPage()
        {
            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_Information"), [
                "/information/requestlog",
"/information/aboutpeltaza"
                ]);

            Init();
        }

        /// <summary>
        /// Both properties are required by INavigationPage. Nothing in this page reads them.
        /// </summary>
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
    }
}

/*
 * Builds the management dashboard as one headed panel of six route cards, titled by the looked-up
 * "Dashboard_Management" message and laid out by the base page's Init.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using System.Collections.Generic;

namespace PeltaZa.Pages.DashboardPages
{
    internal class ManagementDashboardPage : DashboardBasePage, INavigationPage
    {
        public ManagementDashboardPage()
        {
            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_Management"), [
                "/management/groupsandpermissions",
"/management/createuserpageview",
"/management/globalsettingspageview",
"/management/externaldevices",
"/management/checkboxsettings",
"/management/phonenumbers"]);

            // Init has to come after the Add, because it reads NavigationPanelsUris once to build
            // the page and does not see later additions.
            Init();
        }

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
    }
}

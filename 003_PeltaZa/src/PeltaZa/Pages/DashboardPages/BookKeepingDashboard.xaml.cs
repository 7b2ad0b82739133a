/*
 * Builds the bookkeeping dashboard as five headed panels of route cards, with one to three cards
 * each, all rendered by the base page's Init. Each title is a looked-up message used as a
 * dictionary key, so two messages resolving to the same text would make Add throw
 * ArgumentException before Init runs.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using System.Collections.Generic;

namespace PeltaZa.Pages.DashboardPages
{
    internal class BookKeepingDashboard : DashboardBasePage, INavigationPage
    {
        public BookKeepingDashboard()
        {
            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_BookKeeping_General"), [
                "/bookkeeping/suppliersviewerview",
"/bookkeeping/companiesviewerview"]);

            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_BookKeeping_Warehouse"), [
                "/bookkeeping/manufacturersviewerview",
"/bookkeeping/assetspageviewerview",
"/bookkeeping/assetgroupsviewerview"]);

            // A panel with a single card still gets the full framed group box and header caption.
            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_BookKeeping_RentalKits"), [
                "/bookkeeping/rentalkitpageview"]);

            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_BookKeeping_Grd"), [
                "/bookkeeping/grdsettingpageview"]);

            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_BookKeeping_CashDesks"), [
                "/bookkeeping/cashdeskadministration",
                "/bookkeeping/cashdesksreports"]);

            // Runs last because it reads all five entries at once to build the page content.
            Init();
        }

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
    }
}

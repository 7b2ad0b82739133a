/*
 * Builds the admission dashboard as one panel of six route cards plus one hand-built card that
 * runs the force-lead-out action. Both are filed under the same localized title, so the base
 * page's Init places the extra card after the route cards inside that panel.
 */
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.TarifficationPause;
using BRIRAREN.Libs.Sessions;
using System.Collections.Generic;
using System.Windows;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.DashboardPages
{
    internal class AdmissionDashboard : DashboardBasePage, INavigationPage
    {
        public AdmissionDashboard()
        {
            NavigationPanelsUris.Add(MessagesRepository.Instance.Get("Dashboard_Admission"), [
                "/admission/holidaysviewerview",
                "/admission/turnstilesviewerview",
                "/admission/venuesviewerview",
                "/admission/rategroupsviewerview",
                "/admission/ratespageview",
                "/admission/tarifficationpauseview"]);

            // This card is not built from a route item. Its Tag holds a permission model with the
            // BranchAdmin level, in the slot where route cards hold their route item's tag.
            var btn = new CardAction()
            {
                Content = TpMessages.Get("ForceLeadOut_Button", "Force lead out by venue"),
                Margin = new Thickness(5),
                Width = 320,
                Height = 70,
                HorizontalAlignment = HorizontalAlignment.Left,
                Icon = new SymbolIcon(SymbolRegular.Play28),
                Tag = new ElementTagDataModel()
                {
                    AdminLevelPermission = EnumUserType.BranchAdmin
                }
            };

            // An async lambda on an event cannot be awaited by its raiser, so an exception from
            // RunAsync surfaces on the UI dispatcher rather than here.
            btn.Click += async (_, _) =>
            {
                await ForceLeadOutByVenueController.RunAsync();
            };

            // The key must equal the NavigationPanelsUris key exactly. Otherwise Init never finds
            // it and the card is not shown.
            ExtraCards.Add(MessagesRepository.Instance.Get("Dashboard_Admission"), [btn]);

            Init();
        }

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
    }
}

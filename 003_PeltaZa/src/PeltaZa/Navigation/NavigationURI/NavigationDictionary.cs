/*
 * Holds the two route tables that NavigationUriManager resolves paths against. RoutePages maps
 * full hierarchical paths to page types, each with an optional icon, title and access tag.
 * ActionPages maps single-segment paths to action views. An exact RoutePath match in RoutePages is
 * tried first, and ActionPages is consulted by last segment only when that fails. Both lists are
 * built once by static field initializers, so the three TpMessages titles are fetched at that
 * moment.
 */
using System.Collections.Generic;
using PeltaZa.Pages.AboutPeltaZa;
using PeltaZa.Pages.Accounts.Actions.AdjustAccountBalance;
using PeltaZa.Pages.Accounts.Actions.CreateAccountIdentifier;
using PeltaZa.Pages.Accounts.Actions.ResetBalanceAction;
using PeltaZa.Pages.AccountStatistics;
using PeltaZa.Pages.AccountStatistics.Actions.CloseSubscriptionAction;
using PeltaZa.Pages.AssetGroupsPage.Actions.ManageAssetGroup;
using PeltaZa.Pages.AssetGroupsPage.View;
using PeltaZa.Pages.AssetsPage.Actions.ManageAsset;
using PeltaZa.Pages.AssetsPage.Actions.ManageAssetArticle;
using PeltaZa.Pages.AssetsPage.View;
using PeltaZa.Pages.CashDesks;
using PeltaZa.Pages.CashDesks.Administration;
using PeltaZa.Pages.CashDesks.Reports;
using PeltaZa.Pages.Companies.CompaniesActions.ManageCompanies;
using PeltaZa.Pages.Companies.CompaniesViewer.View;
using PeltaZa.Pages.CreateUserPage.Actions.CreateGuestUserAction;
using PeltaZa.Pages.CreateUserPage.View;
using PeltaZa.Pages.DashboardPages;
using PeltaZa.Pages.ExternalDevices;
using PeltaZa.Pages.GlobalSettingsPage;
using PeltaZa.Pages.GrdPages.GrdEntries;
using PeltaZa.Pages.GrdPages.GrdPage;
using PeltaZa.Pages.GrdPages.GrdSerialNumbersPage;
using PeltaZa.Pages.GrdPages.GrdSettingsPage;
using PeltaZa.Pages.GroupsRightsPage.ModalWindows.AddGroupModalWindow;
using PeltaZa.Pages.GroupsRightsPage.View;
using PeltaZa.Pages.Holidays.HolidaysActions.ManageHolidays;
using PeltaZa.Pages.Holidays.HolidaysViewer.View;
using PeltaZa.Pages.CheckBoxSettingsPage;
using PeltaZa.Pages.Manufacturers.ManufacturersActions.ManageManufacturers;
using PeltaZa.Pages.Manufacturers.ManufacturersViewer.View;
using PeltaZa.Pages.PhoneNumbers;
using PeltaZa.Pages.RateGroups.RateGroupsActions.ManageRateGroups;
using PeltaZa.Pages.RateGroups.RateGroupsViewer.View;
using PeltaZa.Pages.Reports;
using PeltaZa.Pages.RentalKitPage.RentalKitViewer;
using PeltaZa.Pages.RentalKitPage.RentalKitActions;
using PeltaZa.Pages.RequestLogPage;
using PeltaZa.Pages.Rates;
using PeltaZa.Pages.Rates.RatesActions;
using PeltaZa.Pages.RentDesk;
using PeltaZa.Pages.Suppliers.Actions.ManageSupplier;
using PeltaZa.Pages.Suppliers.SuppliersViewer.SuppliersViewerView;
using PeltaZa.Pages.Turnstiles;
using PeltaZa.Pages.Turnstiles.TurnstilesActions.ManageTurnstiles;
using PeltaZa.Pages.Turnstiles.TurnstilesViewer.View;
using PeltaZa.Pages.UsersInGroupPage;
using PeltaZa.Pages.UserPage.View;
using PeltaZa.Pages.Venues.VenuesActions.ManageVenues;
using PeltaZa.Pages.Venues.VenuesViewer.View;
using BRIRAREN.Libs.Sessions;
using PeltaZa.Navigation.NavigationManagement;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationUri
{
    /// <summary>
    /// Both lists are mutable List fields, not readonly. Lookups take the first entry whose
    /// RoutePath equals the key under ordinary case-sensitive string comparison, so a duplicate
    /// path here would shadow the later entry, and a path differing only in case would not match.
    /// Lookups never compare the constructor string: "externaldevicesview" is found only as
    /// "/management/externaldevices", and "cashierdeskadministrationview" only as
    /// "/bookkeeping/cashdeskadministration".
    /// </summary>
    internal static class NavigationDictionary
    {
        /// <summary>
        /// Every RoutePath starts at the root and names each ancestor, because PathPartParse
        /// resolves every prefix of a requested path and returns null if any fails. For
        /// "/bookkeeping/grdsettingpageview/grdpageview/grdentriesview" it needs "/bookkeeping",
        /// "/bookkeeping/grdsettingpageview" and "/bookkeeping/grdsettingpageview/grdpageview", all
        /// present below. The cash-desk report chain under "/bookkeeping/cashdesksreports" works
        /// the same way. A new nested page therefore needs each parent to be an entry here, or to
        /// end in an action name.
        /// </summary>
        internal static List<NavigationRouteItem> RoutePages = new List<NavigationRouteItem> {
            new NavigationRouteItem("management"){
                // The management, bookkeeping and admission dashboards are the roots that deeper
                // paths hang from, and they set only PageType and RoutePath. The #region blocks
                // below only fold the source. The grd and rental-kit pages sit in the admission
                // region yet live under "/bookkeeping", and "/admission/ratespageview" sits after
                // both regions. Where a Tag is set it carries an AccessEnumUserPermission, except
                // on the two tariffication-pause entries, which carry AdminLevelPermission =
                // BranchAdmin instead.
                PageType = typeof(ManagementDashboardPage),
                RoutePath = "/management",
            },
            new NavigationRouteItem("information"){
                PageType = typeof(InformationDashboardPage),
                RoutePath = "/information",
                Icon = new SymbolIcon(SymbolRegular.Info24, 24, false)
            },
             new NavigationRouteItem("groupsandpermissions"){
                PageType = typeof(GroupsRightsPageView),
                RoutePath = "/management/groupsandpermissions",
                Icon = new SymbolIcon(SymbolRegular.People24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.GroupSectionAccess,
                },
            },
             new NavigationRouteItem("usersingroup"){
                PageType = typeof(UsersInGroupPageView),
                RoutePath = "/management/groupsandpermissions/usersingroup",
                Icon = new SymbolIcon(SymbolRegular.PersonAdd24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.UserAccess,
                },
            },
                new NavigationRouteItem("externaldevicesview"){
                PageType = typeof(ExternalDevicesView),
                RoutePath = "/management/externaldevices",
                Icon = new SymbolIcon(SymbolRegular.Plug24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.ExternalDevicesManage,
                },
            },
             new NavigationRouteItem("requestlogpageview"){
                PageType = typeof(RequestLogPageView),
                RoutePath = "/information/requestlog",
                Icon = new SymbolIcon(SymbolRegular.History24, 24, false),
            },
             new NavigationRouteItem("globalsettingspageview"){
                PageType = typeof(GlobalSettingsView),
                RoutePath = "/management/globalsettingspageview",
                Icon = new SymbolIcon(SymbolRegular.Settings24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.GlobalSettingsManage,
                },
            },
                new NavigationRouteItem("checkboxsettingspageview"){
                PageType = typeof(CheckBoxSettingsView),
                RoutePath = "/management/checkboxsettings",
                Icon = new SymbolIcon(SymbolRegular.CheckboxChecked24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.CheckboxSettingsManage,
                },
            }, new NavigationRouteItem("phonenumberspage"){
                PageType = typeof(PhoneNumbersPage),
                RoutePath = "/management/phonenumbers",
                Title = Pages.TarifficationPause.TpMessages.Get("navkey_phonenumberspage", "Phone numbers"),
                Icon = new SymbolIcon(SymbolRegular.Phone24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.PhoneNumbersExport,
                },
            }
                ,new NavigationRouteItem("aboutpeltaza"){
                PageType = typeof(AboutPeltaZaView),
                RoutePath = "/information/aboutpeltaza",
                Icon = new SymbolIcon(SymbolRegular.Info24, 24, false)
            },
            new NavigationRouteItem("userpageview"){
                PageType = typeof(UserPageView),
                RoutePath = "/userpageview",
                Icon = new SymbolIcon(SymbolRegular.PersonCircle24, 24, false)
            },
            new NavigationRouteItem("createuserpageview"){
                PageType = typeof(CreateUserPageView),
                RoutePath = "/management/createuserpageview",
                Icon = new SymbolIcon((SymbolRegular)62914, 24, false)
            }
            #region BookkeepingModuleRoutes
            ,new NavigationRouteItem("bookkeeping"){
                PageType = typeof(BookKeepingDashboard),
                RoutePath = "/bookkeeping",
            },
            new NavigationRouteItem("reports"){
                PageType = typeof(ReportsDashboardPage),
                RoutePath = "/reports",
                Icon = new SymbolIcon(SymbolRegular.Document24, 24, false)
            }
            ,new NavigationRouteItem("manufacturersviewerview"){
                PageType = typeof(ManufacturersViewerView),
                RoutePath = "/bookkeeping/manufacturersviewerview",
                Icon = new SymbolIcon((SymbolRegular)57879, 24, false)
            },
            new NavigationRouteItem("suppliersviewerview"){
                PageType = typeof(SuppliersViewerView),
                RoutePath = "/bookkeeping/suppliersviewerview",
                Icon = new SymbolIcon((SymbolRegular)60906, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                     AccessEnumUserPermission = EnumUserPermission.SuppliersAccess,
                },
            },
            new NavigationRouteItem("assetspageviewerview"){
                PageType = typeof(AssetsPageViewerView),
                RoutePath = "/bookkeeping/assetspageviewerview",
                Icon = new SymbolIcon(SymbolRegular.PinCube24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                     AccessEnumUserPermission = EnumUserPermission.WarehouseSectionAccess,
                },
            },
            new NavigationRouteItem("assetgroupsviewerview"){
                PageType = typeof(AssetGroupsViewerView),
                RoutePath = "/bookkeeping/assetgroupsviewerview",
                Icon = new SymbolIcon(SymbolRegular.PeopleAdd24, 24, false),
                 Tag = new Controls.Common.ElementTagDataModel
                {
                     AccessEnumUserPermission = EnumUserPermission.WarehouseSectionAccess,
                },
            }
            #endregion

            #region AdmisionModuleRoutes
            ,new NavigationRouteItem("admission"){
                PageType = typeof(AdmissionDashboard),
                RoutePath = "/admission",
            },
            new NavigationRouteItem("holidaysviewerview"){
                PageType = typeof(HolidaysViewerView),
                RoutePath = "/admission/holidaysviewerview",
                Icon = new SymbolIcon(SymbolRegular.CalendarLtr24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.HolidaysAccess,
                },
            },
            new NavigationRouteItem("tarifficationpauseview"){
                PageType = typeof(Pages.TarifficationPause.TarifficationPauseView),
                RoutePath = "/admission/tarifficationpauseview",
                Title = Pages.TarifficationPause.TpMessages.Get("navkey_tarifficationpauseview", "Tariffication pause"),
                Icon = new SymbolIcon(SymbolRegular.PauseCircle24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AdminLevelPermission = EnumUserType.BranchAdmin,
                },
            },
            new NavigationRouteItem("venuesviewerview"){
                PageType = typeof(VenuesViewerView),
                RoutePath = "/admission/venuesviewerview",
                Icon = new SymbolIcon(SymbolRegular.Accessibility24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.VenuesAccess,
                },
            },
            new NavigationRouteItem("rategroupsviewerview"){
                PageType = typeof(RateGroupsViewerView),
                RoutePath = "/admission/rategroupsviewerview",
                Icon = new SymbolIcon(SymbolRegular.TextGrammarSettings24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.RateGroupsAccess,
                },
            },
            new NavigationRouteItem("grdsettingpageview"){
                PageType = typeof(GrdSettingsPageView),
                RoutePath = "/bookkeeping/grdsettingpageview",
                Icon = new SymbolIcon(SymbolRegular.DocumentBulletList20, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.BookKeepingDocumentsCreate,
                },
            },
            new NavigationRouteItem("grdpageview"){
                PageType = typeof(GrdPageView),
                RoutePath = "/bookkeeping/grdsettingpageview/grdpageview",
                Icon = new SymbolIcon(SymbolRegular.DocumentBulletList20, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.BookKeepingDocumentsCreate,
                },
            },
            new NavigationRouteItem("grdentriesview"){
                PageType = typeof(GrdEntriesView),
                RoutePath = "/bookkeeping/grdsettingpageview/grdpageview/grdentriesview",
                Icon = new SymbolIcon(SymbolRegular.DocumentBulletList20, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.BookKeepingDocumentsCreate,
                },
            },
            new NavigationRouteItem("grdentriesviewserialnumbers"){
                PageType = typeof(GrdSerialNumbersPageView),
                RoutePath = "/bookkeeping/grdsettingpageview/grdpageview/grdentriesview/grdentriesviewserialnumbers",
                Icon = new SymbolIcon(SymbolRegular.DocumentBulletList20, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.BookKeepingDocumentsCreate,
                },
            },
            new NavigationRouteItem("rentalkitpageview"){
                PageType = typeof(RentalKitPageViewerView),
                RoutePath = "/bookkeeping/rentalkitpageview",
                Icon = new SymbolIcon(SymbolRegular.ShoppingBagPerson24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.RentalKitAccess,
                },
            }
            #endregion
             ,new NavigationRouteItem("ratespageview"){
                PageType = typeof(RatesPageView),
                RoutePath = "/admission/ratespageview",
                Icon = new SymbolIcon(SymbolRegular.ShoppingBagPerson24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.RatesAccess,
                },
            },
            new NavigationRouteItem("cashierdeskadministrationview"){
                PageType = typeof(CashierDeskAdministrationView),
                RoutePath = "/bookkeeping/cashdeskadministration",
                Icon = new SymbolIcon(SymbolRegular.CalculatorMultiple24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.CashDesksManage,
                },
            },
            new NavigationRouteItem("companiesview"){
                PageType = typeof(CompanyViewerView),
                RoutePath = "/bookkeeping/companiesviewerview",
                Icon = new SymbolIcon(SymbolRegular.Building24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.CompaniesAccess,
                },
            },
            new NavigationRouteItem("cashdeskview"){
                PageType = typeof(CashDeskView),
                RoutePath = "/cashdeskview",
                Icon = new SymbolIcon(SymbolRegular.Checkout24, 24, false)
            },
            new NavigationRouteItem("rentdeskview"){
                PageType = typeof(RentDeskView),
                RoutePath = "/rentdeskview",
                Icon = new SymbolIcon(SymbolRegular.HistoryHome24, 24, false)
            }
            ,new NavigationRouteItem("accountstatisticspage"){
                PageType = typeof(AccountStatisticsPage),
                RoutePath = "/accountstatisticspage",
                Icon = new SymbolIcon(SymbolRegular.Accessibility28, 24, false)
            },
            new NavigationRouteItem("turnstilesviewerview"){
                PageType = typeof(TurnstilesViewerView),
                RoutePath = "/admission/turnstilesviewerview",
                Icon = new SymbolIcon(SymbolRegular.DoorArrowRight24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AccessEnumUserPermission = EnumUserPermission.TurnstilesAccess,
                },
            },
            new NavigationRouteItem("cashdeskreportsview"){
                PageType = typeof(CashDesksReportsView),
                RoutePath = "/bookkeeping/cashdesksreports",
                Icon = new SymbolIcon(SymbolRegular.DocumentBulletList20, 24, false),
            },
            new NavigationRouteItem("cashdeskshiftsview"){
                PageType = typeof(CashDeskShiftsView),
                RoutePath = "/bookkeeping/cashdesksreports/cashdeskshiftsview",
            },
            new NavigationRouteItem("cashdeskshiftslistview"){
                PageType = typeof(CashDeskShiftsListView),
                RoutePath = "/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview",
            },
            new NavigationRouteItem("cashdeskshiftreportview"){
                PageType = typeof(CashDeskShiftReportView),
                RoutePath = "/bookkeeping/cashdesksreports/cashdeskshiftsview/cashdeskshiftslistview/cashdeskshiftreportview",
            },
            new NavigationRouteItem("rentalkitsinuse"){
                PageType = typeof(RentalKitsInUsePage),
                RoutePath = "/reports/rentalkitsinuse",
                Icon = new SymbolIcon(SymbolRegular.Warning24, 24, false),
            },
            new NavigationRouteItem("tarifficationpausesreport"){
                PageType = typeof(Pages.TarifficationPause.TarifficationPausesReportPage),
                RoutePath = "/reports/tarifficationpauses",
                Title = Pages.TarifficationPause.TpMessages.Get("navkey_tarifficationpausesreport", "Tariffication pauses"),
                Icon = new SymbolIcon(SymbolRegular.PauseCircle24, 24, false),
                Tag = new Controls.Common.ElementTagDataModel
                {
                    AdminLevelPermission = EnumUserType.BranchAdmin,
                },
            },
            new NavigationRouteItem("usersonvenue"){
                PageType = typeof(UsersOnVenuePage),
                RoutePath = "/reports/usersonvenue",
                Icon = new SymbolIcon(SymbolRegular.Person24, 24, false),
            }
        };

        /// <summary>
        /// ActionPages entries are matched only as "/" plus the last segment of a path that
        /// RoutePages does not know, so each RoutePath here must be a single segment; a deeper path
        /// here could never be found. Through that fallback an action can follow any resolvable
        /// page path, as in "/admission/venuesviewerview/managevenuesview", and the resolved item
        /// then carries that full path. A RoutePages entry with the same full path always wins over
        /// the action.
        /// </summary>
        internal static List<NavigationRouteItem> ActionPages = new List<NavigationRouteItem> {
            new NavigationRouteItem("managegroups"){
                // Action entries set only PageType and RoutePath, with no Icon, Title or Tag. Each
                // constructor string matches its RoutePath without the slash, but lookups still
                // compare RoutePath alone. For example,
                // "/management/groupsandpermissions/managegroups" resolves to the groups page
                // followed by this AddGroupModalWindowView entry.
                PageType = typeof(AddGroupModalWindowView),
                RoutePath = "/managegroups",
            },
            new NavigationRouteItem("managemanufacturersview"){
                PageType = typeof(ManageManufacturersView),
                RoutePath = "/managemanufacturersview"
            },
            new NavigationRouteItem("manageholidaysview"){
                PageType = typeof(ManageHolidaysView),
                RoutePath = "/manageholidaysview"
            },
            new NavigationRouteItem("addsupportedlanguageview"){
                PageType = typeof(AddSupportedLanguageView),
                RoutePath = "/addsupportedlanguageview"
            },
            new NavigationRouteItem("manageturnstilesview"){
                PageType = typeof(ManageTurnstilesView),
                RoutePath = "/manageturnstilesview"
            },
             new NavigationRouteItem("registerturnstilesview"){
                PageType = typeof(RegisterTurnstilesView),
                RoutePath = "/registerturnstilesview",
            },
            new NavigationRouteItem("managevenuesview"){
                PageType = typeof(ManageVenuesView),
                RoutePath = "/managevenuesview",
            },
            new NavigationRouteItem("managerategroupsview"){
                PageType = typeof(ManageRateGroupsView),
                RoutePath = "/managerategroupsview",
            },
            new NavigationRouteItem("managesupplierview"){
                PageType = typeof(ManageSupplierView),
                RoutePath = "/managesupplierview",
            },
            new NavigationRouteItem("manageassetview"){
                PageType = typeof(ManageAssetView),
                RoutePath = "/manageassetview",
            },
            new NavigationRouteItem("manageassetarticleview"){
                PageType = typeof(ManageAssetArticleView),
                RoutePath = "/manageassetarticleview",
            },
            new NavigationRouteItem("manageassetgroupview"){
                PageType = typeof(ManageAssetGroupView),
                RoutePath = "/manageassetgroupview",
            },
            new NavigationRouteItem("managerentalkitview"){
                PageType = typeof(ManageRentalKitView),
                RoutePath = "/managerentalkitview",
            }
            ,new NavigationRouteItem("managerateactionview"){
                PageType = typeof(ManageRateActionView),
                RoutePath = "/managerateactionview",
            },
            new NavigationRouteItem("manageratedetailactionview"){
                PageType = typeof(ManageRateDetailActionView),
                RoutePath = "/manageratedetailactionview",
            },
            new NavigationRouteItem("manageratedetailscheduleactionview"){
                PageType = typeof(ManageRateDetailScheduleActionView),
                RoutePath = "/manageratedetailscheduleactionview",
            },
            new NavigationRouteItem("addrateactionview"){
                PageType = typeof(AddRateActionView),
                RoutePath = "/addrateactionview",
            },
            new NavigationRouteItem("managecashdeskview"){
                PageType = typeof(ManageCashDeskView),
                RoutePath = "/managecashdeskview",
            },
            new NavigationRouteItem("managecompaniesview"){
                PageType = typeof(ManageCompanyView),
                RoutePath = "/managecompaniesview",
            },
            new NavigationRouteItem("createguestuseraction"){
                PageType = typeof(CreateGuestUserActionView),
                RoutePath = "/createguestuseraction",
            },
            new NavigationRouteItem("adjustaccountbalanceview"){
                PageType = typeof(AdjustAccountBalanceView),
                RoutePath = "/adjustaccountbalanceview",
            },
            new NavigationRouteItem("resetbalanceactionview"){
                PageType = typeof(ResetBalanceActionView),
                RoutePath = "/resetbalanceactionview",
            },
            new NavigationRouteItem("createaccountidentifierview"){
                PageType = typeof(CreateAccountIdentifierView),
                RoutePath = "/createaccountidentifierview",
            },
            new NavigationRouteItem("closesubscriptionview"){
                PageType = typeof(CloseSubscriptionView),
                RoutePath = "/closesubscriptionview",
            }
        };
    }
}

/*
 * Builds a reports dashboard page entirely in code, with no markup: a vertically scrolling panel
 * holding a custom-templated group box whose content is a wrap panel of clickable cards. Card
 * titles come from message lookups with English fallbacks. Each report card resolves a report
 * service from the shared service provider when clicked, wraps it with
 * ReportCsvController.BuildSender and opens a CSV report window titled with the card's title. The
 * remaining cards navigate to routes through GlobalNavigationManager. Every card stores either a
 * user permission or an admin level in its Tag as an ElementTagDataModel.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.Grpc.Reports;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.TarifficationPause;
using PeltaZa.Windows.Reports;
using BRIRAREN.Libs.Sessions;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.DashboardPages;

internal class ReportsDashboardPage : Page, INavigationPage
{
    /// <summary>
    /// Produces a 320 by 70 left-aligned card with a margin of 5. When no permission is passed, Tag
    /// stays null, so callers can assign their own tag afterwards. When the handler is null, no
    /// Click handler is attached.
    /// </summary>
    private static CardAction CreateCardButton(
        string title,
        IconElement icon,
        RoutedEventHandler onClick,
        EnumUserPermission? enumUserPermission = null)
    {
        var card = new CardAction
        {
            Content = title,
            Margin = new Thickness(5),
            Width = 320,
            Height = 70,
            HorizontalAlignment = HorizontalAlignment.Left,
            Icon = icon
        };

        if (enumUserPermission != null)
        {
            // Only AccessEnumUserPermission is filled in here, so any other properties of the tag
            // model keep their defaults.
            card.Tag = new ElementTagDataModel { AccessEnumUserPermission = enumUserPermission.Value };
        }

        if (onClick != null)
        {
            card.Click += onClick;
        }

        return card;
    }

    /// <summary>
    /// Builds the whole visual tree once in the constructor: the wrap panel of cards goes into the
    /// group box, the group box into the stack panel, and the stack panel into the scroll viewer
    /// that becomes the page content.
    /// </summary>
    public ReportsDashboardPage()
    {
        var root = new StackPanel
        {
            Orientation = Orientation.Vertical,
            Margin = new Thickness(5)
        };

        var wrap = new WrapPanel
        {
            Orientation = Orientation.Horizontal
        };

        // =========================
        // REPORTS
        // =========================

        var transactionsTitle = MessagesRepository.Instance.Get("ReportsDashboard_Transactions") ?? "Transactions";
        // Each title falls back to its English text when the repository returns null for the key.
        // The same string is captured by the click handler and reused as the report window's
        // title.
        var cashflowTitle = MessagesRepository.Instance.Get("ReportsDashboard_CashFlow") ?? "Cash Flow";
        var withdrawalsTitle = MessagesRepository.Instance.Get("ReportsDashboard_Withdrawals") ?? "Withdrawals";
        var bonusesTitle = MessagesRepository.Instance.Get("ReportsDashboard_Bonuses") ?? "Bonuses";
        var identifiersTitle = MessagesRepository.Instance.Get("ReportsDashboard_Identifiers") ?? "Identifiers";
        var rentIssuedByEmployeeTitle =
            MessagesRepository.Instance.Get("ReportsDashboard_RentIssuedByEmployee") ?? "Rent kits by employee";
        var employeeInSubscriptionsTitle =
            MessagesRepository.Instance.Get("ReportsDashboard_EmployeeInSubscriptions") ?? "Employee in subscriptions";

        // Транзакции
        wrap.Children.Add(CreateCardButton(
            transactionsTitle,
            new SymbolIcon(SymbolRegular.History24),
            (_, _) =>
            {
                // The service is resolved on each click rather than at construction, so a missing
                // registration only surfaces when GetRequiredService throws as the card is
                // clicked.
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<TransactionsReportService>();

                // The sender built from the service is what the report window uses. All seven
                // report cards follow this same resolve, build and open sequence, differing only
                // in service type, title and permission.
                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, transactionsTitle);
            }, EnumUserPermission.SalesReportsAccess));
        
        // Потоки средств
        wrap.Children.Add(CreateCardButton(
            cashflowTitle,
            new SymbolIcon(SymbolRegular.MoneyHand24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<CashFlowReportService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, cashflowTitle);
            }, EnumUserPermission.SalesReportsAccess));

        // Вывод средств
        wrap.Children.Add(CreateCardButton(
            withdrawalsTitle,
            new SymbolIcon(SymbolRegular.Payment24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<WithdrawalsReportService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, withdrawalsTitle);
            }, EnumUserPermission.SalesReportsAccess));

        // Бонусы
        wrap.Children.Add(CreateCardButton(
            bonusesTitle,
            new SymbolIcon(SymbolRegular.Gift24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<BonusesReportService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, bonusesTitle);
            }, EnumUserPermission.SalesReportsAccess));

        // Идентификаторы
        wrap.Children.Add(CreateCardButton(
            identifiersTitle,
            new SymbolIcon(SymbolRegular.ReceiptLtr24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<IdentifiersReportService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, identifiersTitle);
            }, EnumUserPermission.ReportsSectionAccess));

        // Rental kits выданные сотрудником
        wrap.Children.Add(CreateCardButton(
            rentIssuedByEmployeeTitle,
            new SymbolIcon(SymbolRegular.Person24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<RentalKitsIssuedByEmployeeReportService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, rentIssuedByEmployeeTitle);
            }, EnumUserPermission.SalesReportsAccess));

        // Сотрудники в абонементах
        wrap.Children.Add(CreateCardButton(
            employeeInSubscriptionsTitle,
            new SymbolIcon(SymbolRegular.Person24),
            (_, _) =>
            {
                var service = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<EmployeeInSubscriptionsService>();

                var sender = ReportCsvController.BuildSender(service);

                ReportCsvController.OpenWindow(sender, employeeInSubscriptionsTitle);
            }, EnumUserPermission.SalesReportsAccess));

        // Rental kits в работе
        var rentalKIsInUseTitle =
            MessagesRepository.Instance.Get("ReportsDashboard_RentInUse") ?? "Rental kits in use";

        // Route cards open a page through navigation instead of a separate window, passing a fixed
        // route string.
        wrap.Children.Add(CreateCardButton(
            rentalKIsInUseTitle,
            new SymbolIcon(SymbolRegular.Box24),
            (_, _) => GlobalNavigationManager.Navigate("/reports/rentalkitsinuse"),
            EnumUserPermission.ReportsSectionAccess));

        // Пользователи на площадке
        var usersOnVenueTitle =
            MessagesRepository.Instance.Get("ReportsDashboard_UsersOnVenue") ?? "Users on venue";

        wrap.Children.Add(CreateCardButton(
            usersOnVenueTitle,
            new SymbolIcon(SymbolRegular.PersonAccounts24),
            (_, _) => GlobalNavigationManager.Navigate("/reports/usersonvenue"),
            EnumUserPermission.ReportsSectionAccess));
            
        // Паузы тарификации
        var tarifficationPausesTitle =
            TpMessages.Get("ReportsDashboard_TarifficationPauses", "Tariffication pauses");
 
        // No permission argument is passed, so CreateCardButton leaves Tag null. The next
        // statement then assigns an admin-level tag, gating this card by user type rather than by
        // a permission. Its title comes from TpMessages, where the second argument is the fallback
        // text.
        var tarifficationPausesCard = CreateCardButton(
            tarifficationPausesTitle,
            new SymbolIcon(SymbolRegular.Pause24),
            (_, _) => GlobalNavigationManager.Navigate("/reports/tarifficationpauses")
            );
 
        tarifficationPausesCard.Tag = new ElementTagDataModel
        {
            AdminLevelPermission = EnumUserType.BranchAdmin
        };
 
        wrap.Children.Add(tarifficationPausesCard);

        var groupBox = new GroupBox
        {
            Margin = new Thickness(10)
        };

        // The template replaces the group box's default appearance with a two-row grid: a header
        // label in row 0 and a bordered content area in row 1.
        var groupBoxStyle = new ControlTemplate(typeof(GroupBox));

        var grid = new FrameworkElementFactory(typeof(Grid));

        var rowHeader = new FrameworkElementFactory(typeof(RowDefinition));
        rowHeader.SetValue(RowDefinition.HeightProperty, GridLength.Auto);

        var rowContent = new FrameworkElementFactory(typeof(RowDefinition));
        rowContent.SetValue(RowDefinition.HeightProperty, new GridLength(1, GridUnitType.Star));

        // Rows are added when the templated grid loads. The Count == 0 check keeps a repeated
        // Loaded event, for example after the page is reloaded, from appending a second pair of
        // rows. The result is an auto-height header row above a star-height content row.
        grid.AddHandler(LoadedEvent, new RoutedEventHandler((s, e) =>
        {
            if (s is Grid g && g.RowDefinitions.Count == 0)
            {
                g.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                g.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }
        }));

        var header = new FrameworkElementFactory(typeof(Label));
        header.SetValue(Control.PaddingProperty, new Thickness(0));
        // The negative bottom margin of 8 pulls the bordered content area up toward the header
        // label.
        header.SetValue(MarginProperty, new Thickness(10, 0, 0, -8));
        header.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Left);
        header.SetValue(Grid.RowProperty, 0);

        var headerPresenter = new FrameworkElementFactory(typeof(ContentPresenter));
        // Setting ContentSource to "Header" makes this presenter display the group box's Header
        // property.
        headerPresenter.SetValue(ContentPresenter.ContentSourceProperty, "Header");

        header.AppendChild(headerPresenter);

        var border = new FrameworkElementFactory(typeof(Border));
        border.SetValue(Grid.RowProperty, 1);
        border.SetValue(Border.BorderThicknessProperty, new Thickness(1));
        border.SetValue(Border.CornerRadiusProperty, new CornerRadius(5));

        // Inside a ControlTemplate, a ContentPresenter with no ContentSource shows the templated
        // control's Content, which here is the wrap panel of cards.
        var content = new FrameworkElementFactory(typeof(ContentPresenter));

        border.AppendChild(content);

        grid.AppendChild(header);
        grid.AppendChild(border);

        groupBoxStyle.VisualTree = grid;

        groupBox.Template = groupBoxStyle;
        groupBox.Content = wrap;

        root.Children.Add(groupBox);

        // With vertical scrolling set to Auto, a scrollbar appears only when the wrapped cards
        // grow taller than the available height.
        var scrollViewer = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = root
        };

        Content = scrollViewer;
    }

    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

    /// <summary>
    /// Intentionally empty: the page sets up everything in its constructor and needs no work when
    /// navigation starts.
    /// </summary>
    public void InitNavigation()
    {
    }

    /// <summary>
    /// Intentionally empty: the page keeps no state that needs refreshing when the user navigates
    /// back to it.
    /// </summary>
    public void NavigatedBack()
    {
    }

    public bool NavigatingAway(string destinationRoute)
    {
        // Returning true unconditionally means this page never blocks leaving it, whatever the
        // destination route.
        return true;
    }
}

/*
 * Drives each business-layer service, resolved from the fixture's host, through one typical call
 * against the fake hub. It then checks both sides of the mapping: the protobuf request the fake
 * recorded and the DTO the service returned. Each test puts a reply under the bare RPC method name
 * in BlFixture.Replies, calls the service, and reads the recorded request back from
 * BlFixture.Received under the same name. The keys carry no service name, so "Get" is shared by
 * the user, turnstile and message fakes, and a test sets its reply just before its own call. The
 * login and bootstrapper tests change static header and message state that other tests in the BL
 * collection see.
 */
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Api;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Diia;
using BRIRAREN.Libs.Protos.Reports;
using BRIRAREN.Libs.Protos.Search;
using BRIRAREN.Libs.Protos.Sessions;
using BRIRAREN.Libs.Protos.Turnstiles;
using BRIRAREN.Libs.Protos.Users;
using BRIRAREN.Libs.Sessions;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Microsoft.Extensions.DependencyInjection;
using PeltaZa.BL;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Admission.TarifficationPause;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Diia;
using PeltaZa.BL.DTO.Reports;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.DTO.Settings;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Grpc.Admission.TarifficationPause;
using PeltaZa.BL.Grpc.Admission.Turnstiles;
using PeltaZa.BL.Grpc.Admission.Venues;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Grpc.BookKeeping.Companies;
using PeltaZa.BL.Grpc.Diia;
using PeltaZa.BL.Grpc.Global;
using PeltaZa.BL.Grpc.Reports;
using PeltaZa.BL.Grpc.Search;
using PeltaZa.BL.Grpc.Session;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Repository;
using Xunit;
using Holiday = BRIRAREN.Libs.Protos.Admission.Holiday;
using Rate = BRIRAREN.Libs.Protos.Admission.Rate;

namespace PeltaZa.Tests.BL;

/// <summary>One call per area through the services as AddApplicationServices registers them, against the fake ApiHub.</summary>
[Collection("BL")]
public class BlServiceTests(BlFixture fx)
{
    /// <summary>
    /// Reads the request the fake recorded for that method name and casts it to the protobuf type
    /// the test names; a wrong type argument fails at the cast rather than at the assertion.
    /// </summary>
    private static T Got<T>(string method) => (T)BlFixture.Received[method];

    /// <summary>
    /// Resolves the connector from the fixture's host and forwards the DTO request. TService picks
    /// the RPC, while T and TRequest only name the DTO types on either side of it.
    /// </summary>
    private Task<T> Call<TService, T, TRequest>(TRequest request) where TService : PeltaZa.BL.Common.ApiHubConnectorBase
        => fx.Service<TService>().CallApiHubAsync<T, TRequest>(request);

    [Fact]
    public void Host_ResolvesEveryRegisteredService()
    {
        // A fresh collection is built only to list what AddApplicationServices registers;
        // resolution itself goes through the fixture's already built host.
        var services = new ServiceCollection().AddApplicationServices();
        // The namespace filter keeps framework registrations out; a type with no namespace gives
        // null, which the == true comparison excludes.
        foreach (var descriptor in services.Where(d => d.ServiceType.Namespace?.StartsWith("PeltaZa.BL") == true))
        {
            // GetRequiredService throws for a registration whose dependencies the host cannot
            // supply, so the test fails on the first service that cannot be resolved.
            Assert.NotNull(fx.Host.Services.GetRequiredService(descriptor.ServiceType));
        }
    }

    [Fact]
    public async Task Sessions_Login_SendsCredentialsAndLaterCallsCarryTheSession()
    {
        // The reply to the login's Create call; its SessionId is what later calls must carry.
        BlFixture.Replies["Create"] = new SessionInfoResponse { SessionId = "s-42", UserId = 5, LanguageCode = "uk" };

        var session = await Call<CreateSessionRequestsService, UxSessionInfoResponse, UxSessionRequest>(
            new UxSessionRequest { UserName = "anna", Password = "pw", LanguageCode = "uk", CountryCode = "UA" });
        // A second, unrelated call whose only role is to show which authorization header the hub
        // receives after the login.
        await Call<GetVenueService, UxVenueResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [1] });

        Assert.Equal(("anna", "pw"), (Got<CreateSessionRequest>("Create").Username, Got<CreateSessionRequest>("Create").Password));
        Assert.Equal(("s-42", 5), (session.SessionId, session.UserId));
        // The session id from the login reply reaches the next call as a bearer token, read from
        // the metadata the fake kept for GetVenue.
        Assert.Equal("Bearer s-42", BlFixture.Headers["GetVenue"].GetValue("authorization"));
        // Puts the static header state back to a fixed session and language, because the login
        // above left s-42 in place for every later call in this collection.
        PeltaZa.BL.Grpc.JTHeaders.Initialize("session-1", "en");
    }

    [Fact]
    public async Task Users_GetUser_WrapsTypeStatusAndPermissions()
    {
        // Stored under "Get", the same key the turnstile and message tests use.
        BlFixture.Replies["Get"] = new UserResponse { User = new User { UserId = 3, Username = "bob", UserType = EnumUserType.Employee, UserStatus = EnumUserStatus.Blocked, UserPermissions = { EnumUserPermission.RatesAccess }, CreatedTime = new Timestamp() } };

        var result = await Call<GetUserRequestService, UxUserResponse, UxUserRequest>(new UxUserRequest { UserId = 3 });

        Assert.Equal(3, Got<UserRequest>("Get").UserId);
        // The DTO wraps each enum in an object, and the proto value is read back through Value;
        // each entry of the permission list is wrapped the same way.
        Assert.Equal(EnumUserType.Employee, result.User.UserType.Value);
        Assert.Equal(EnumUserStatus.Blocked, result.User.UserStatus.Value);
        Assert.Equal(EnumUserPermission.RatesAccess, Assert.Single(result.User.UserPermissions).Value);
    }

    [Fact]
    public async Task Groups_GetUserGroups_MarksThePermissionsTheGroupHolds()
    {
        // The permission catalogue: one type, Rates, listing RatesAccess then RatesManage.
        BlFixture.Replies["GetPermissions"] = new GetPermissionsResponse { PermissionsTypes = new PermissionsTypes { PermissionsByType = { new PermissionsByType { Name = "Rates", Permissions = { EnumUserPermission.RatesAccess, EnumUserPermission.RatesManage } } } } };
        // The group holds only RatesAccess, so it grants one of the two permissions of its type.
        BlFixture.Replies["GetUserGroups"] = new GetUserGroupsResponse { UserGroups = { new UserGroup { UserGroupId = 4, Name = "Cashiers", UserType = EnumUserType.Employee, GroupPermissions = { EnumUserPermission.RatesAccess } } } };

        // This service takes no request DTO, so it is called through its parameterless
        // CallApiHubAsync; its result combines the group from GetUserGroups with the permission
        // types from GetPermissions.
        var group = Assert.Single(await fx.Service<GetUserGroupsRequestService>().CallApiHubAsync());

        Assert.Equal(("Cashiers", EnumUserType.Employee), (group.Name, group.UserType.Value));
        var rates = Assert.Single(group.PermissionTypeInGroups);
        // One flag per permission of the type, in catalogue order: RatesAccess is granted (true)
        // and RatesManage is not (false).
        Assert.Equal([true, false], rates.PermissionsInType.Select(p => p.IsGranted));
    }

    [Fact]
    public async Task Settings_UpdateGlobalSettings_SendsSettings()
    {
        BlFixture.Replies["UpdateGlobalSettings"] = new CommonManageResponse { Ids = { 1 } };

        var result = await Call<UpdateGlobalSettingsService, UxCommonManageResponse, UxGlobalSettings>(
            new UxGlobalSettings { DefaultLanguage = "uk", SupportedLanguages = ["uk", "en"], EmployeeGroupId = 6 });

        var sent = Got<GlobalSettings>("UpdateGlobalSettings");
        // The two supported languages arrive as a two-element repeated field, and the group id
        // passes through as 6.
        Assert.Equal(("uk", 2, 6), (sent.DefaultLanguage, sent.SupportedLanguages.Count, sent.EmployeeGroupId));
        // The reply's ids come back unchanged in the DTO.
        Assert.Equal([1], result.Ids);
    }

    [Fact]
    public async Task Venues_GetVenue_SendsTheIdAndMapsVenues()
    {
        BlFixture.Replies["GetVenue"] = new VenuesResponse { Venues = { new Venue { VenueId = 7, Name = "Pool" } } };

        // The DTO holds a list of ids, here [7].
        var result = await Call<GetVenueService, UxVenueResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [7] });

        // The proto request holds a single Id, so the mapping sends 7, the one element of the
        // list.
        Assert.Equal(7, Got<CommonIdRequest>("GetVenue").Id);
        Assert.Equal("Pool", Assert.Single(result.Venues).Name);
    }

    [Fact]
    public async Task Holidays_ManageHoliday_SendsLocalTimesAsUtcTimestamps()
    {
        // A local time, so the expected UTC value depends on the machine's time zone.
        var begin = new DateTime(2026, 1, 7, 9, 30, 0, DateTimeKind.Local);

        await Call<ManageHolidayService, UxCommonManageResponse, UxHoliday>(new UxHoliday { HolidayId = 2, Name = "Christmas", BeginTime = begin, EndTime = begin.AddHours(8) });

        var sent = Got<Holiday>("ManageHoliday");
        // Converted to UTC before it becomes a Timestamp: in a +02:00 zone, 09:30 local is sent as
        // 07:30 UTC.
        Assert.Equal(begin.ToUniversalTime(), sent.BeginTime.ToDateTime());
        // Both ends go through the same conversion, so the eight-hour length is kept.
        Assert.Equal(TimeSpan.FromHours(8), sent.EndTime.ToDateTime() - sent.BeginTime.ToDateTime());
    }

    [Fact]
    public async Task Turnstiles_GetTurnstile_MapsTurnstiles()
    {
        BlFixture.Replies["Get"] = new TurnstilesResponse { Turnstiles = { new Turnstile { TurnstileId = 8, Name = "Gate A", IsTwoWayAccess = true } } };

        // Unlike GetVenue, this service takes a single-id DTO and sends its Id as is.
        var result = await Call<GetTurnstileService, UxTurnstileResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = 8 });

        Assert.Equal(8, Got<CommonIdRequest>("Get").Id);
        Assert.True(Assert.Single(result.Turnstiles).IsTwoWayAccess);
    }

    [Fact]
    public async Task Rates_ManageRate_SendsPriceAndOpenDate()
    {
        await Call<ManageRateService, UxCommonManageResponse, UxRate>(new UxRate { RateId = 9, Name = "Adult", Price = 249.99, OpenDate = new DateOnly(2026, 3, 1), RateDetails = [], SellLifecycleActions = [] });

        var sent = Got<Rate>("ManageRate");
        Assert.Equal((249.99, "Adult"), (sent.Price, sent.Name));
        // A DateOnly has no time zone: 1 March is sent as midnight UTC of that date, without the
        // local-to-UTC conversion that holiday times get.
        Assert.Equal(new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc), sent.OpenDate.ToDateTime());
    }

    [Fact]
    public async Task TarifficationPause_Pause_SendsReasonAndMapsCurrentPause()
    {
        var started = new DateTime(2026, 2, 1, 12, 0, 0, DateTimeKind.Utc);
        // The reply's StartedAt is a UTC Timestamp.
        BlFixture.Replies["PauseTariffication"] = new TarifficationPauseResponse { CurrentPause = new TarifficationPause { PauseId = 11, Reason = "storm", StartedAt = Timestamp.FromDateTime(started) } };

        var result = await Call<PauseTarifficationService, UxTarifficationPauseResponse, UxTarifficationPauseRequest>(new UxTarifficationPauseRequest { Reason = "storm" });

        Assert.Equal("storm", Got<TarifficationPauseRequest>("PauseTariffication").Reason);
        // The DTO converts StartedAt to local time, so the expected value is the UTC start shifted
        // by the machine's offset.
        Assert.Equal((11, started.ToLocalTime()), (result.CurrentPause.PauseId, result.CurrentPause.StartedAt));
    }

    [Fact]
    public async Task Accounts_GetSubscriptions_SendsWholeDaysAndMapsSubscriptions()
    {
        BlFixture.Replies["GetAccountSubscriptions"] = new AccountSubscriptionsResponse { AccountSubscriptions = { new AccountSubscription { RateName = "Month", PurchaseTime = new Timestamp(), ActivationTime = new Timestamp(), ExpiryTime = new Timestamp() } } };
        // A mid-afternoon time, to show that the time of day is dropped from both ends of the
        // range.
        var day = new DateTime(2026, 4, 10, 15, 20, 0, DateTimeKind.Local);

        var result = await Call<GetAccountSubscriptionsService, UxAccountSubscriptionsResponse, UxAccountActivityRequest>(new UxAccountActivityRequest { AccountId = 21, FromDate = day, ToDate = day });

        var sent = Got<AccountActivityRequest>("GetAccountSubscriptions");
        Assert.Equal(21, sent.AccountId);
        // FromDate becomes the start of its local day, 2026-04-10 00:00 local, converted to UTC.
        Assert.Equal(day.Date.ToUniversalTime(), sent.FromDate.ToDateTime());
        // ToDate becomes the last second of its local day, 23:59:59 on 10 April local, converted
        // to UTC, so a one-day range covers the whole day.
        Assert.Equal(day.Date.AddDays(1).AddSeconds(-1).ToUniversalTime(), sent.ToDate.ToDateTime());
        Assert.Equal("Month", Assert.Single(result.AccountSubscriptions).RateName);
    }

    [Fact]
    public async Task CashDesk_RegisterReceipt_SendsMoneyAndMapsTheAction()
    {
        BlFixture.Replies["RegisterReceipt"] = new CashDeskShiftActionResponse { ActionId = 77, PreparedReceipt = new PreparedReceipt { ReceiptId = "R-1" } };
        // Amount 123.45 is the payment total, and 41.15 is the unit price of the three units of
        // rate 9.
        var receipt = new UxCashDeskReceipt
        {
            CashDeskShiftId = 5,
            ReceiptPaymentInfo = new UxCashDeskReceiptPaymentInfo { PaymentType = EnumPaymentType.Cash, Amount = 123.45 },
            CartItems = [new UxCashDeskReceiptCartItem { RateId = 9, Quantity = 3, Price = 41.15 }]
        };

        var result = await Call<RegisterCashDeskReceiptService, UxCashDeskShiftActionResponse, UxRegisterCashDeskReceiptRequest>(new UxRegisterCashDeskReceiptRequest { CashDeskReceipt = receipt });

        // The receipt is nested inside the proto request, as it is in the DTO.
        var sent = Got<RegisterCashDeskReceiptRequest>("RegisterReceipt").CashDeskReceipt;
        Assert.Equal((5, 123.45, EnumPaymentType.Cash), (sent.CashDeskShiftId, sent.ReceiptPaymentInfo.Amount, sent.ReceiptPaymentInfo.PaymentType));
        Assert.Equal((9, 3, 41.15), (sent.CartItems[0].RateId, sent.CartItems[0].Quantity, sent.CartItems[0].Price));
        // The reply's action id and prepared receipt id both reach the DTO.
        Assert.Equal((77, "R-1"), (result.ActionId, result.PreparedReceipt.ReceiptId));
    }

    [Fact]
    public async Task Companies_GetCompanies_MapsThePosBank()
    {
        BlFixture.Replies["GetCompanies"] = new CompaniesResponse { Companies = { new Company { CompanyId = 12, Name = "Aqua LLC", PosBankImplementation = EnumPosBankImplementation.ABankSsi } } };

        var result = await Call<GetCompanyService, UxCompanyResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [12] });

        // Unlike GetVenue, the whole id list is sent as is.
        Assert.Equal([12], Got<CommonIdsRequest>("GetCompanies").Ids);
        // The bank implementation enum passes through with no wrapper.
        Assert.Equal(EnumPosBankImplementation.ABankSsi, Assert.Single(result.Companies).PosBankImplementation);
    }

    [Fact]
    public async Task Suppliers_ManageSupplier_SendsTheSupplier()
    {
        // No reply is set; only the request the fake recorded is checked.
        await Call<ManageSupplierService, UxCommonManageResponse, UxSupplier>(new UxSupplier { SupplierId = 14, Name = "Towels Ltd" });

        Assert.Equal((14, "Towels Ltd"), (Got<Supplier>("ManageSupplier").SupplierId, Got<Supplier>("ManageSupplier").Name));
    }

    [Fact]
    public async Task Assets_GetAssets_MapsAssets()
    {
        // TotalCount is part of the reply, but this test checks only the mapped asset.
        BlFixture.Replies["GetAssets"] = new AssetsResponse { TotalCount = 1, Assets = { new Asset { AssetId = 15, Name = "Towel", UnitType = EnumAssetUnitType.Unit, Balance = 40 } } };

        var result = await Call<GetAssetService, UxAssetResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [15] });

        Assert.Equal([15], Got<CommonIdsRequest>("GetAssets").Ids);
        var asset = Assert.Single(result.Assets);
        // Balance 40 comes back as a double, hence 40d.
        Assert.Equal(("Towel", EnumAssetUnitType.Unit, 40d), (asset.Name, asset.UnitType, asset.Balance));
    }

    [Fact]
    public async Task RentalKits_GetRentalKits_MapsKitsWithTheirAssets()
    {
        BlFixture.Replies["GetRentalKits"] = new RentalKitsResponse { RentalKits = { new RentalKit { RentalKitId = 16, Name = "Spa kit", Assets = { new Asset { AssetId = 15 } } } } };

        var result = await Call<GetRentalKitsService, UxRentalKitsResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [16] });

        var kit = Assert.Single(result.RentalKits);
        // The kit's nested proto assets arrive in UxAssets and keep asset id 15.
        Assert.Equal(("Spa kit", 15), (kit.Name, Assert.Single(kit.UxAssets).AssetId));
    }

    [Fact]
    public async Task Grd_CreateGrd_SendsEntriesAndDocumentDate()
    {
        await Call<CreateGrdService, UxCommonManageResponse, UxGoodsReceiptDocument>(new UxGoodsReceiptDocument
        {
            SupplierId = 14,
            DocumentDate = new DateOnly(2026, 5, 2),
            GrdEntries = [new UxGrdEntry { AssetId = 15, Quantity = 10, CostPerUnit = 2.5 }]
        });

        var sent = Got<GoodsReceiptDocument>("CreateGrd");
        // Quantity 10 arrives as the double 10, and the cost per unit of 2.5 is unchanged.
        Assert.Equal((14, 15, 10d, 2.5), (sent.SupplierId, sent.GrdEntries[0].AssetId, sent.GrdEntries[0].Quantity, sent.GrdEntries[0].CostPerUnit));
        // The DateOnly document date is sent as midnight UTC of the same day, as rate open dates
        // are.
        Assert.Equal(new DateTime(2026, 5, 2, 0, 0, 0, DateTimeKind.Utc), sent.DocumentDate.ToDateTime());
    }

    [Fact]
    public async Task Search_SendsTheFilterTreeAndMapsItems()
    {
        // Type Venues marks which list of the reply is filled; the mapped result reads that venue
        // list.
        BlFixture.Replies["Search"] = new SearchServiceResponse { Type = EnumSearchType.Venues, Venues = { new Venue { VenueId = 7, Name = "Pool" } } };
        // The criteria hold a filter group with one field filter, no sort fields, and page 1 of
        // size 10.
        var request = new UxSearchRequest
        {
            Type = EnumSearchType.Venues,
            SearchCriteria = new UxSearchCriteria
            {
                Filter = new UxFilterGroup { Filters = [new UxFieldFilter(EnumField.VenueName, EnumOperator.Equal, "Pool")] },
                FieldSortOrder = [],
                Page = new UxPageRequest { Page = 1, PageSize = 10 }
            }
        };

        // Fully qualified because the protobuf namespace imported above also has a SearchService.
        var result = await Call<PeltaZa.BL.Grpc.Search.SearchService, UxSearchServiceResponse, UxSearchRequest>(request);

        // The group's single entry arrives as a node holding a FieldFilter, so the tree keeps its
        // shape.
        var filter = Assert.Single(Got<SearchRequest>("Search").SearchCriteria.Filter.Filters).FieldFilter;
        // The DTO filter's single value becomes a one-element Values list.
        Assert.Equal((EnumField.VenueName, EnumOperator.Equal, "Pool"), (filter.Field, filter.Operator, filter.Values.Single()));
        Assert.Equal("Pool", Assert.Single(result.Venues).Name);
    }

    [Fact]
    public async Task Reports_Transactions_SendsPeriodWithOffsetAndMapsTheReport()
    {
        BlFixture.Replies["Transactions"] = new ReportResponse { Report = "csv-data" };
        // Local midnight, so the offset sent depends on the machine's zone.
        var start = new DateTime(2026, 6, 1, 0, 0, 0, DateTimeKind.Local);

        var result = await Call<TransactionsReportService, UxReportResponse, UxReportRequest>(new UxReportRequest { StartDate = start, EndDate = start.AddDays(1), PageRequest = new UxPageRequest { Page = 1, PageSize = 50 } });

        var sent = Got<ReportRequest>("Transactions");
        // The start is converted from local time to UTC, as holiday times are.
        Assert.Equal(start.ToUniversalTime(), sent.StartDate.ToDateTime());
        // The offset is sent in whole hours, rounded from the local offset at the start date: a
        // +03:00 zone gives 3.
        Assert.Equal((int)Math.Round(TimeZoneInfo.Local.GetUtcOffset(start).TotalHours), sent.StartTimezoneOffset);
        // The report text passes through unchanged.
        Assert.Equal("csv-data", result.Report);
    }

    [Fact]
    public async Task Diia_DocumentPackageInit_SendsTheBarCode()
    {
        BlFixture.Replies["DocumentPackageInit"] = new DiiaDocumentResponse { Id = 17, DiiaRequestId = "req-17" };

        // Fully qualified because the protobuf namespace imported above also has a DiiaService.
        var result = await Call<PeltaZa.BL.Grpc.Diia.DiiaService, UxDiiaDocumentResponse, UxDiiaRequestDocument>(new UxDiiaRequestDocument { DiiaBarCode = "123456" });

        Assert.Equal("123456", Got<RequestDocument>("DocumentPackageInit").DiiaBarCode);
        // The reply's Diia request id reaches the DTO; the numeric Id 17 is not checked.
        Assert.Equal("req-17", result.DiiaRequestId);
    }

    [Fact]
    public void Messages_BootstrapperLoadsTheUxMessages()
    {
        // Stored under "Get", the method name the message service shares with the user and
        // turnstile services.
        BlFixture.Replies["Get"] = new GetUxMessagesResponse { UxMessages = { new BRIRAREN.Libs.Protos.Api.UxMessage { Code = "Hello.Title", Message = "Вітаємо" } } };

        // The bootstrapper is disposed right after Initialize, so the check below reads only what
        // Initialize left in the message repository.
        using (var bootstrapper = new Bootstrapper())
        {
            bootstrapper.Initialize();
        }

        // MessagesRepository.Instance is static, so the loaded message outlives the bootstrapper.
        Assert.Equal("Вітаємо", MessagesRepository.Instance.Get("Hello.Title"));
        // Sets the static header state to a fixed session and language after the bootstrapper run,
        // so later tests in the collection start from it.
        PeltaZa.BL.Grpc.JTHeaders.Initialize("session-1", "en");
    }
}

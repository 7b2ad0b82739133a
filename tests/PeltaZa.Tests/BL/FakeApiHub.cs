/*
 * Provides the ApiHub services the business layer calls. Each class derives from a generated gRPC
 * service base and overrides only the RPCs the tests use. Every override hands its request and
 * call context to BlFixture.Answer, imported statically, keyed by the method name alone. RPCs left
 * unoverridden keep the generated base behaviour, which fails the call with an Unimplemented
 * status. Three classes have a method named Get, so they share one reply slot and one
 * recorded-request slot.
 */
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Admissions;
using BRIRAREN.Libs.Protos.Api;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Diia;
using BRIRAREN.Libs.Protos.Reports;
using BRIRAREN.Libs.Protos.Search;
using BRIRAREN.Libs.Protos.Sessions;
using BRIRAREN.Libs.Protos.Turnstiles;
using BRIRAREN.Libs.Protos.Users;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using static PeltaZa.Tests.BL.BlFixture;

namespace PeltaZa.Tests.BL;

// The generated *ServiceBase of each call under test; every method records its request and answers the test's reply.
internal sealed class FakeSessions : SessionsService.SessionsServiceBase
{
    /// <summary>
    /// Create answers the login. The context is passed along with the request because the call's
    /// metadata, used in the header check, arrives in it.
    /// </summary>
    public override Task<SessionInfoResponse> Create(CreateSessionRequest r, ServerCallContext c) => Answer<SessionInfoResponse>(r, c);
    public override Task<InitializeUxResponse> InitializeUx(CommonIdRequest r, ServerCallContext c) => Answer<InitializeUxResponse>(r, c);
}

internal sealed class FakeMessages : MessagesService.MessagesServiceBase
{
    /// <summary>
    /// Serves the message load in the bootstrapper test, under the key "Get".
    /// </summary>
    public override Task<GetUxMessagesResponse> Get(GetUxMessagesRequest r, ServerCallContext c) => Answer<GetUxMessagesResponse>(r, c);
}

internal sealed class FakeSettings : SettingsService.SettingsServiceBase
{
    public override Task<CommonManageResponse> UpdateGlobalSettings(GlobalSettings r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
}

internal sealed class FakeSearch : SearchService.SearchServiceBase
{
    public override Task<SearchServiceResponse> Search(SearchRequest r, ServerCallContext c) => Answer<SearchServiceResponse>(r, c);
}

internal sealed class FakeUserGroups : UserGroupsService.UserGroupsServiceBase
{
    /// <summary>
    /// Both RPCs take Empty, which matches the parameterless call of the user-group service.
    /// </summary>
    public override Task<GetUserGroupsResponse> GetUserGroups(Empty r, ServerCallContext c) => Answer<GetUserGroupsResponse>(r, c);
    public override Task<GetPermissionsResponse> GetPermissions(Empty r, ServerCallContext c) => Answer<GetPermissionsResponse>(r, c);
}

internal sealed class FakeUsers : UserService.UserServiceBase
{
    /// <summary>
    /// Shares the key "Get" with FakeTurnstiles and FakeMessages.
    /// </summary>
    public override Task<UserResponse> Get(UserRequest r, ServerCallContext c) => Answer<UserResponse>(r, c);
}

internal sealed class FakeAdmission : AdmissionService.AdmissionServiceBase
{
    /// <summary>
    /// GetVenue receives a single-id request even though the DTO carries a list of ids.
    /// </summary>
    public override Task<VenuesResponse> GetVenue(CommonIdRequest r, ServerCallContext c) => Answer<VenuesResponse>(r, c);
    /// <summary>
    /// ManageHoliday and ManageRate are called by tests that set no reply; only their recorded
    /// requests are checked.
    /// </summary>
    public override Task<CommonManageResponse> ManageHoliday(Holiday r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
    public override Task<CommonManageResponse> ManageRate(Rate r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
    public override Task<CommonManageResponse> ManageRateAction(ManageRateActionRequest r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
    public override Task<TarifficationPauseResponse> PauseTariffication(TarifficationPauseRequest r, ServerCallContext c) => Answer<TarifficationPauseResponse>(r, c);
}

internal sealed class FakeTurnstiles : TurnstileService.TurnstileServiceBase
{
    /// <summary>
    /// Uses the same key "Get" as FakeUsers.
    /// </summary>
    public override Task<TurnstilesResponse> Get(CommonIdRequest r, ServerCallContext c) => Answer<TurnstilesResponse>(r, c);
}

internal sealed class FakeAccounts : AccountsService.AccountsServiceBase
{
    public override Task<AccountSubscriptionsResponse> GetAccountSubscriptions(AccountActivityRequest r, ServerCallContext c) => Answer<AccountSubscriptionsResponse>(r, c);
}

internal sealed class FakeBookKeeping : BookKeepingService.BookKeepingServiceBase
{
    /// <summary>
    /// GetCompanies takes the whole id list, unlike GetVenue.
    /// </summary>
    public override Task<CompaniesResponse> GetCompanies(CommonIdsRequest r, ServerCallContext c) => Answer<CompaniesResponse>(r, c);
    public override Task<CommonManageResponse> ManageSupplier(Supplier r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
    public override Task<CommonManageResponse> CreateGrd(GoodsReceiptDocument r, ServerCallContext c) => Answer<CommonManageResponse>(r, c);
}

internal sealed class FakeCashDesk : CashDeskService.CashDeskServiceBase
{
    /// <summary>
    /// The receipt arrives wrapped in RegisterCashDeskReceiptRequest.
    /// </summary>
    public override Task<CashDeskShiftActionResponse> RegisterReceipt(RegisterCashDeskReceiptRequest r, ServerCallContext c) => Answer<CashDeskShiftActionResponse>(r, c);
}

internal sealed class FakeWarehouse : WarehouseService.WarehouseServiceBase
{
    /// <summary>
    /// Takes the same CommonIdsRequest as GetCompanies and GetRentalKits.
    /// </summary>
    public override Task<AssetsResponse> GetAssets(CommonIdsRequest r, ServerCallContext c) => Answer<AssetsResponse>(r, c);
}

internal sealed class FakeRent : RentService.RentServiceBase
{
    public override Task<RentalKitsResponse> GetRentalKits(CommonIdsRequest r, ServerCallContext c) => Answer<RentalKitsResponse>(r, c);
}

internal sealed class FakeReports : ReportService.ReportServiceBase
{
    /// <summary>
    /// The report period and its timezone offset arrive here in ReportRequest.
    /// </summary>
    public override Task<ReportResponse> Transactions(ReportRequest r, ServerCallContext c) => Answer<ReportResponse>(r, c);
}

internal sealed class FakeDiia : DiiaService.DiiaServiceBase
{
    public override Task<DiiaDocumentResponse> DocumentPackageInit(RequestDocument r, ServerCallContext c) => Answer<DiiaDocumentResponse>(r, c);
}

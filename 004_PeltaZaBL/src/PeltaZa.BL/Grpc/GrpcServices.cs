/*
 * Wraps the unary RPCs the business layer uses, one static method per RPC. Each method takes a
 * GrpcChannel and, for most, a protobuf request, and returns the server's typed reply. Every
 * method except turnstile deletion builds a generated client on the caller's channel. It then
 * hands GrpcRequestLogger.LogAndCallAsync three things: a delegate that issues the call with the
 * request and the per-call data the logger supplies, the service descriptor, and the RPC name. The
 * class keeps no state and enforces no call order, and the channel's lifetime stays with whoever
 * passes it in. Turnstile deletion instead goes through TurnstileDeleteRpcHelper, with session
 * info read from JTHeaders.Instance.
 */
using Grpc.Net.Client;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Grpc.Admission.Turnstiles;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Admissions;
using BRIRAREN.Libs.Protos.Api;
using static BRIRAREN.Libs.Protos.Api.SearchService;
using static BRIRAREN.Libs.Protos.Api.SessionsService;
using static BRIRAREN.Libs.Protos.Api.SettingsService;
using static BRIRAREN.Libs.Protos.Api.TestingService;
using BRIRAREN.Libs.Protos.BookKeeping;
using static BRIRAREN.Libs.Protos.BookKeeping.BookKeepingService;
using static BRIRAREN.Libs.Protos.BookKeeping.CashDeskService;
using static BRIRAREN.Libs.Protos.BookKeeping.RentService;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Diia;
using BRIRAREN.Libs.Protos.Notifications;
using BRIRAREN.Libs.Protos.Reports;
using BRIRAREN.Libs.Protos.Search;
using BRIRAREN.Libs.Protos.Sessions;
using BRIRAREN.Libs.Protos.Turnstiles;
using BRIRAREN.Libs.Protos.Users;
using System;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using static BRIRAREN.Libs.Protos.Users.UserGroupsService;
using static BRIRAREN.Libs.Protos.Users.UserService;
using static BRIRAREN.Libs.Protos.BookKeeping.WarehouseService;

namespace PeltaZa.BL.Grpc
{
    /// <summary>
    /// Static and field-free, so concurrent callers share nothing here except the channel they pass
    /// in. Every member is internal although the class is public, so code outside this assembly
    /// sees the type but none of its methods unless friend access is granted.
    /// </summary>
    public static class GrpcServices
    {
        /// <summary>
        /// Opens a session by sending CreateSessionRequest to SessionsService.Create and returning
        /// the SessionInfoResponse. The delegate takes ResponseAsync, the task for the single reply
        /// of the AsyncUnaryCall, so response headers and trailers are not kept. A non-OK status
        /// from the server makes that task throw RpcException when awaited.
        /// </summary>
        internal static async Task<SessionInfoResponse> SendRequestAsync(GrpcChannel channel, CreateSessionRequest request)
        {
            // Creating a client per call only wraps the existing channel. The channel is neither
            // created nor disposed here, so the caller owns it and must keep it usable until the
            // awaited call finishes.
            var client = new SessionsServiceClient(channel);
            // nameof(client.Create) yields the plain identifier "Create", the RPC name, not the
            // CreateAsync method actually invoked. ConfigureAwait(false) lets the rest of this
            // method continue without returning to the caller's synchronization context.
            return await GrpcRequestLogger.LogAndCallAsync<CreateSessionRequest, SessionInfoResponse>(
                (req, meta) => client.CreateAsync(req, meta).ResponseAsync,
                SessionsService.Descriptor, nameof(client.Create), request
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Parameterless read: the RPC takes google.protobuf.Empty, so the caller passes only the
        /// channel and an Empty is built here.
        /// </summary>
        internal static async Task<CheckboxSettingsResponse> SendGetCheckBoxSettings(GrpcChannel channel)
        {
            var client = new SettingsServiceClient(channel);
            // Empty has no fields, so a fresh instance per call sends exactly the same bytes as
            // any other instance.
            Empty empty = new();
            return await GrpcRequestLogger.LogAndCallAsync<Empty, CheckboxSettingsResponse>(
                (req, meta) => client.GetCheckBoxSettingsAsync(req, meta).ResponseAsync,
                SettingsService.Descriptor, nameof(client.GetCheckBoxSettings), empty
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Counterpart of SendGetCheckBoxSettings on the same SettingsService. The update sends a
        /// bare CheckboxSettings message and gets back the CommonManageResponse that most write
        /// calls in this class return.
        /// </summary>
        internal static async Task<CommonManageResponse> SendUpdateCheckBoxSettings(GrpcChannel channel, CheckboxSettings request)
        {
            var client = new SettingsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CheckboxSettings, CommonManageResponse>(
                (req, meta) => client.UpdateCheckBoxSettingsAsync(req, meta).ResponseAsync,
                SettingsService.Descriptor, nameof(client.UpdateCheckBoxSettings), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Lookup driven by a UserGroupRequest through UserGroupsService.Get.
        /// SendGetUserGroupsRequestAsync calls a different RPC, GetUserGroups, with no argument but
        /// returns the same GetUserGroupsResponse type, so one result handler can serve both.
        /// </summary>
        internal static async Task<GetUserGroupsResponse> SendGetGroupRequestAsync(GrpcChannel channel, UserGroupRequest request)
        {
            var client = new UserGroupsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<UserGroupRequest, GetUserGroupsResponse>(
                (req, meta) => client.GetAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.Get), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Group changes use their own ManageUserGroupRequest type and RPC on UserGroupsService.
        /// The reply is the generic CommonManageResponse, not a GetUserGroupsResponse.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageUserGroupRequestAsync(GrpcChannel channel, ManageUserGroupRequest request)
        {
            var client = new UserGroupsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ManageUserGroupRequest, CommonManageResponse>(
                (req, meta) => client.ManageUserGroupAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.ManageUserGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Copying has a dedicated CopyUserGroupRequest, distinct from ManageUserGroupRequest, and
        /// a separate RPC on the same service, so a manage request cannot be passed here.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCopyUserGroupRequestAsync(GrpcChannel channel, CopyUserGroupRequest request)
        {
            var client = new UserGroupsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CopyUserGroupRequest, CommonManageResponse>(
                (req, meta) => client.CopyUserGroupAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.CopyUserGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Group deletion takes a dedicated DeleteUserGroupRequest, rather than the
        /// CommonIdsRequest id list that the warehouse, admission and bookkeeping deletes in this
        /// class use.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteUserGroupRequestRequestAsync(GrpcChannel channel, DeleteUserGroupRequest request)
        {
            var client = new UserGroupsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<DeleteUserGroupRequest, CommonManageResponse>(
                (req, meta) => client.DeleteUserGroupAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.DeleteUserGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends Empty to GetUserGroups, so the result cannot vary with any argument given here. It
        /// returns the same type as the request-driven SendGetGroupRequestAsync.
        /// </summary>
        internal static async Task<GetUserGroupsResponse> SendGetUserGroupsRequestAsync(GrpcChannel channel)
        {
            var client = new UserGroupsServiceClient(channel);
            Empty empty = new();
            return await GrpcRequestLogger.LogAndCallAsync<Empty, GetUserGroupsResponse>(
                (req, meta) => client.GetUserGroupsAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.GetUserGroups), empty
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Permissions are read from UserGroupsService, not UserService, with an Empty request, so
        /// the method takes only the channel.
        /// </summary>
        internal static async Task<GetPermissionsResponse> SendGetPermissionsRequestAsync(GrpcChannel channel)
        {
            var client = new UserGroupsServiceClient(channel);
            Empty empty = new();
            return await GrpcRequestLogger.LogAndCallAsync<Empty, GetPermissionsResponse>(
                (req, meta) => client.GetPermissionsAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.GetPermissions), empty
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls TestingService.TestError with Empty and returns its ErrorResponse as the normal
        /// result. A gRPC status error from the server would instead surface as an exception from
        /// the awaited call.
        /// </summary>
        internal static async Task<ErrorResponse> SendGetTestError(GrpcChannel channel)
        {
            var client = new TestingServiceClient(channel);
            Empty empty = new();
            return await GrpcRequestLogger.LogAndCallAsync<Empty, ErrorResponse>(
                (req, meta) => client.TestErrorAsync(req, meta).ResponseAsync,
                TestingService.Descriptor, nameof(client.TestError), empty
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// User reads and writes go to UserService. This getter returns a UserResponse, while the
        /// create and update wrappers below return only CommonManageResponse.
        /// </summary>
        internal static async Task<UserResponse> SendGetUserRequest(GrpcChannel channel, UserRequest request)
        {
            var client = new UserServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<UserRequest, UserResponse>(
                (req, meta) => client.GetAsync(req, meta).ResponseAsync,
                UserService.Descriptor, nameof(client.Get), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Update and create take different message types, UpdateUserRequest and CreateUserRequest,
        /// so one request object cannot be sent through both wrappers.
        /// </summary>
        internal static async Task<CommonManageResponse> SendUpdateUserRequest(GrpcChannel channel, UpdateUserRequest request)
        {
            var client = new UserServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<UpdateUserRequest, CommonManageResponse>(
                (req, meta) => client.UpdateAsync(req, meta).ResponseAsync,
                UserService.Descriptor, nameof(client.Update), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// UserService.Create shares its nameof text, "Create", with the SessionsService call in
        /// SendRequestAsync. Only the descriptor argument distinguishes the two when
        /// LogAndCallAsync receives them.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCreateUserRequest(GrpcChannel channel, CreateUserRequest request)
        {
            var client = new UserServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CreateUserRequest, CommonManageResponse>(
                (req, meta) => client.CreateAsync(req, meta).ResponseAsync,
                UserService.Descriptor, nameof(client.Create), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends a single-id CommonIdRequest to SessionsService.InitializeUx. The delegate's first
        /// parameter is named b instead of req but plays the same role.
        /// </summary>
        internal static async Task<InitializeUxResponse> SendInitializeUx(GrpcChannel channel, CommonIdRequest req)
        {
            var client = new SessionsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, InitializeUxResponse>(
                (b, meta) => client.InitializeUxAsync(b, meta).ResponseAsync,
                SessionsService.Descriptor, nameof(client.InitializeUx), req
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Manufacturers are handled by WarehouseService, while the supplier calls that follow go
        /// to BookKeepingService. Adding a field or call on one side does not touch the other
        /// client.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageManufacturer(GrpcChannel channel, Manufacturer request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Manufacturer, CommonManageResponse>(
                (req, meta) => client.ManageManufacturerAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.ManageManufacturer), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Supplier writes send the Supplier message itself to BookKeepingService.ManageSupplier;
        /// there is no wrapper request type around it.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageSupplier(GrpcChannel channel, Supplier request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Supplier, CommonManageResponse>(
                (req, meta) => client.ManageSupplierAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.ManageSupplier), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// General search through SearchService. It is separate from SendSearchCashDeskShifts,
        /// which calls the Search RPC on CashDeskService with its own request and response types.
        /// </summary>
        internal static async Task<SearchServiceResponse> SendSearch(GrpcChannel channel, SearchRequest request)
        {
            var client = new SearchServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<SearchRequest, SearchServiceResponse>(
                (req, meta) => client.SearchAsync(req, meta).ResponseAsync,
                SearchService.Descriptor, nameof(client.Search), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes a list of ids (CommonIdsRequest) and calls the plural GetManufacturers RPC,
        /// although the wrapper name is singular.
        /// </summary>
        internal static async Task<ManufacturerResponse> SendGetManufacturerRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, ManufacturerResponse>(
                (req, meta) => client.GetManufacturersAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.GetManufacturers), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Batch delete: the whole id list travels in one RPC, and a single CommonManageResponse
        /// comes back for the entire batch rather than one per id.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteManufacturerRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteManufacturersAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.DeleteManufacturers), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Supplier read on BookKeepingService takes a list of ids even though the RPC name,
        /// GetSupplier, is singular.
        /// </summary>
        internal static async Task<SupplierResponse> SendGetSupplierRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, SupplierResponse>(
                (req, meta) => client.GetSupplierAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.GetSupplier), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes suppliers by id list through BookKeepingService.DeleteSupplier, the same shape
        /// as the manufacturer delete on WarehouseService.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteSupplierRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteSupplierAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.DeleteSupplier), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Asset reads, writes and deletes all go to WarehouseService. Reads take a
        /// CommonIdsRequest and return AssetsResponse.
        /// </summary>
        internal static async Task<AssetsResponse> SendGetAsset(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, AssetsResponse>(
                (req, meta) => client.GetAssetsAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.GetAssets), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Asset writes go inside a ManageAssetRequest wrapper. By contrast, manufacturer, group
        /// and article calls send the entity message itself.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageAsset(GrpcChannel channel, ManageAssetRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ManageAssetRequest, CommonManageResponse>(
                (req, meta) => client.ManageAssetAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.ManageAsset), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Asset deletion uses the id-list CommonIdsRequest and the plural DeleteAssets RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAsset(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAssetsAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.DeleteAssets), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Article removal has its own DeleteAssetArticleRequest instead of a plain id list, and
        /// maps to the plural DeleteAssetArticles RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAssetArticle(GrpcChannel channel, DeleteAssetArticleRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<DeleteAssetArticleRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAssetArticlesAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.DeleteAssetArticles), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Articles are changed through UpdateAssetArticle, which takes the AssetArticle message
        /// directly, not through a Manage-style RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendUpdateAssetArticle(GrpcChannel channel, AssetArticle request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AssetArticle, CommonManageResponse>(
                (req, meta) => client.UpdateAssetArticleAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.UpdateAssetArticle), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Group writes send the AssetGroup message as is to ManageAssetGroup.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageAssetGroup(GrpcChannel channel, AssetGroup request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AssetGroup, CommonManageResponse>(
                (req, meta) => client.ManageAssetGroupAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.ManageAssetGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Group membership is changed by its own RPC, AssignAssets, rather than through
        /// ManageAssetGroup.
        /// </summary>
        internal static async Task<CommonManageResponse> SendAssignAssetsToGroupRequest(GrpcChannel channel, AssignAssetsToGroupRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AssignAssetsToGroupRequest, CommonManageResponse>(
                (req, meta) => client.AssignAssetsAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.AssignAssets), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Group deletion takes an id list, like the other warehouse deletes, and calls
        /// DeleteAssetGroups.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAssetGroup(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new WarehouseServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAssetGroupsAsync(req, meta).ResponseAsync,
                WarehouseService.Descriptor, nameof(client.DeleteAssetGroups), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Four tariffication wrappers share TarifficationPauseRequest and
        /// TarifficationPauseResponse: pause, release, state and pauses report. They differ only in
        /// the AdmissionService RPC invoked, so calling the wrong one still compiles.
        /// </summary>
        internal static async Task<TarifficationPauseResponse> SendPauseTariffication(GrpcChannel channel, TarifficationPauseRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<TarifficationPauseRequest, TarifficationPauseResponse>(
                (req, meta) => client.PauseTarifficationAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.PauseTariffication), request
                ).ConfigureAwait(false);
        }   
        
        /// <summary>
        /// Forced lead-out by venue has its own request and response pair, unlike the pause-related
        /// calls on either side of it.
        /// </summary>
        internal static async Task<ForceLeadOutByVenueResponse> SendForceLeadOutByVenue(GrpcChannel channel, ForceLeadOutByVenueRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ForceLeadOutByVenueRequest, ForceLeadOutByVenueResponse>(
                (req, meta) => client.ForceLeadOutByVenueAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ForceLeadOutByVenue), request
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Uses the same message types as SendPauseTariffication; only the RPC,
        /// ReleaseTariffication, differs.
        /// </summary>
        internal static async Task<TarifficationPauseResponse> SendReleaseTariffication(GrpcChannel channel, TarifficationPauseRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<TarifficationPauseRequest, TarifficationPauseResponse>(
                (req, meta) => client.ReleaseTarifficationAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ReleaseTariffication), request
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// The state query reuses the pause request type, and its reply is read from the same
        /// TarifficationPauseResponse that a pause or release returns.
        /// </summary>
        internal static async Task<TarifficationPauseResponse> SendGetTarifficationPauseState(GrpcChannel channel, TarifficationPauseRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<TarifficationPauseRequest, TarifficationPauseResponse>(
                (req, meta) => client.GetTarifficationPauseStateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetTarifficationPauseState), request
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// This report returns TarifficationPauseResponse, not the ReportResponse that the
        /// ReportService methods further down return.
        /// </summary>
        internal static async Task<TarifficationPauseResponse> SendGetTarifficationPausesReport(GrpcChannel channel, TarifficationPauseRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<TarifficationPauseRequest, TarifficationPauseResponse>(
                (req, meta) => client.GetTarifficationPausesReportAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetTarifficationPausesReport), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Holiday read on AdmissionService takes a CommonIdsRequest and returns HolidaysResponse.
        /// </summary>
        internal static async Task<HolidaysResponse> SendGetHolidayRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, HolidaysResponse>(
                (req, meta) => client.GetHolidaysAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetHolidays), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Holidays are deleted by id list in one DeleteHolidays call.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteHolidayRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteHolidaysAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteHolidays), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Holiday writes send the Holiday message directly to ManageHoliday.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageHoliday(GrpcChannel channel, Holiday request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Holiday, CommonManageResponse>(
                (req, meta) => client.ManageHolidayAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageHoliday), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Venue read takes a single id (CommonIdRequest) yet returns the plural VenuesResponse,
        /// while venue deletion below takes a list of ids.
        /// </summary>
        internal static async Task<VenuesResponse> SendGetVenueRequest(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, VenuesResponse>(
                (req, meta) => client.GetVenueAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetVenue), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Venue deletion accepts several ids in one CommonIdsRequest.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteVenueRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteVenuesAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteVenues), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Venue writes send the Venue message whole to ManageVenue.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageVenue(GrpcChannel channel, Venue request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Venue, CommonManageResponse>(
                (req, meta) => client.ManageVenueAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageVenue), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate groups follow the id-list pattern: a CommonIdsRequest goes in and a
        /// RateGroupsResponse comes back.
        /// </summary>
        internal static async Task<RateGroupsResponse> SendGetRateGroupRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, RateGroupsResponse>(
                (req, meta) => client.GetRateGroupsAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetRateGroups), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate groups are deleted by id list through DeleteRateGroups.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteRateGroupRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteRateGroupsAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteRateGroups), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate group writes send the RateGroup message directly.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateGroup(GrpcChannel channel, RateGroup request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RateGroup, CommonManageResponse>(
                (req, meta) => client.ManageRateGroupAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageRateGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Goods receipt documents are created through BookKeepingService.CreateGrd with the
        /// GoodsReceiptDocument message as the request.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCreateGrd(GrpcChannel channel, GoodsReceiptDocument request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<GoodsReceiptDocument, CommonManageResponse>(
                (req, meta) => client.CreateGrdAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.CreateGrd), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rental kit calls use RentService. Reads take an id list and return RentalKitsResponse.
        /// </summary>
        internal static async Task<RentalKitsResponse> SendGetRentalKits(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new RentServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, RentalKitsResponse>(
                (req, meta) => client.GetRentalKitsAsync(req, meta).ResponseAsync,
                RentService.Descriptor, nameof(client.GetRentalKits), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Kit writes are wrapped in a ManageRentalKitRequest rather than sent as a bare kit
        /// message.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRentalKit(GrpcChannel channel, ManageRentalKitRequest request)
        {
            var client = new RentServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ManageRentalKitRequest, CommonManageResponse>(
                (req, meta) => client.ManageRentalKitAsync(req, meta).ResponseAsync,
                RentService.Descriptor, nameof(client.ManageRentalKit), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Putting items into a kit is a separate RPC, AssignItems, with its own
        /// AssignItemsToRentalKitRequest.
        /// </summary>
        internal static async Task<CommonManageResponse> SendAssignItemsToRentalKit(GrpcChannel channel, AssignItemsToRentalKitRequest request)
        {
            var client = new RentServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AssignItemsToRentalKitRequest, CommonManageResponse>(
                (req, meta) => client.AssignItemsAsync(req, meta).ResponseAsync,
                RentService.Descriptor, nameof(client.AssignItems), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Kits are deleted by id list through DeleteRentalKits.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteRentalKits(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new RentServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteRentalKitsAsync(req, meta).ResponseAsync,
                RentService.Descriptor, nameof(client.DeleteRentalKits), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate calls use AdmissionService. GetRate takes one id and returns the singular
        /// RateResponse, unlike the id-list rate group read.
        /// </summary>
        internal static async Task<RateResponse> SendGetRate(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, RateResponse>(
                (req, meta) => client.GetRateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetRate), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the Rate message itself to ManageRate. Details and schedules under a rate have
        /// their own manage calls below.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRate(GrpcChannel channel, Rate request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Rate, CommonManageResponse>(
                (req, meta) => client.ManageRateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageRate), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes one rate by a single id, whereas rate details and schedules are deleted by id
        /// lists.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteRate(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CommonManageResponse>(
                (req, meta) => client.DeleteRateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteRate), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate details are written by sending the RateDetail message to ManageRateDetail.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateDetail(GrpcChannel channel, RateDetail request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RateDetail, CommonManageResponse>(
                (req, meta) => client.ManageRateDetailAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageRateDetail), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Schedules attached to rate details are written by sending RateDetailSchedule to their
        /// own RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateDetailSchedule(GrpcChannel channel, RateDetailSchedule request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RateDetailSchedule, CommonManageResponse>(
                (req, meta) => client.ManageRateDetailScheduleAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageRateDetailSchedule), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes several rate details in one call from a CommonIdsRequest.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteRateDetails(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteRateDetailsAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteRateDetails), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes several rate detail schedules in one call, matching the detail delete's shape.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteRateDetailSchedules(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteRateDetailSchedulesAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.DeleteRateDetailSchedules), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Copying a rate needs only the source id in a CommonIdRequest. The typed reply is just
        /// CommonManageResponse.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCopyRate(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CommonManageResponse>(
                (req, meta) => client.CopyRateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.CopyRate), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// The wrapper is named Manage but calls UpdateRateFavourite. It shares CommonActionRequest
        /// with the activation call, so the RPC chosen, not the message type, decides which update
        /// the server performs.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateFavourite(GrpcChannel channel, CommonActionRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonActionRequest, CommonManageResponse>(
                (req, meta) => client.UpdateRateFavouriteAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.UpdateRateFavourite), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Activation calls UpdateRateActivation with the same CommonActionRequest type as the
        /// favourite wrapper above.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateActivation(GrpcChannel channel, CommonActionRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonActionRequest, CommonManageResponse>(
                (req, meta) => client.UpdateRateActivationAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.UpdateRateActivation), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rate actions use a dedicated ManageRateActionRequest and the ManageRateAction RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageRateAction(GrpcChannel channel, ManageRateActionRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ManageRateActionRequest, CommonManageResponse>(
                (req, meta) => client.ManageRateActionAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.ManageRateAction), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Cash desk registration and management go to BookKeepingService, while receipts, shifts
        /// and cash movements go to CashDeskService further down. Registration returns
        /// CashDesksResponse rather than CommonManageResponse.
        /// </summary>
        internal static async Task<CashDesksResponse> SendRegisterCashDesk(GrpcChannel channel, RegisterCashDeskRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RegisterCashDeskRequest, CashDesksResponse>(
                (req, meta) => client.RegisterCashDeskAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.RegisterCashDesk), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Cash desks are read by id list from BookKeepingService.GetCashDesks.
        /// </summary>
        internal static async Task<CashDesksResponse> SendGetCashDesks(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CashDesksResponse>(
                (req, meta) => client.GetCashDesksAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.GetCashDesks), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Cash desk writes send the CashDesk message directly to ManageCashdesk.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageCashdesk(GrpcChannel channel, CashDesk request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CashDesk, CommonManageResponse>(
                (req, meta) => client.ManageCashdeskAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.ManageCashdesk), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Delete and archive take the same CommonIdsRequest and differ only in the RPC invoked.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteCashDesk(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteCashDeskAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.DeleteCashDesk), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Archiving calls ArchiveCashDesk with the id list, the same input that SendDeleteCashDesk
        /// sends.
        /// </summary>
        internal static async Task<CommonManageResponse> SendArchiveCashDesk(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.ArchiveCashDeskAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.ArchiveCashDesk), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Receipt registration, shift open and close, and cash in and out all go to
        /// CashDeskService and return CashDeskShiftActionResponse.
        /// </summary>
        internal static async Task<CashDeskShiftActionResponse> SendRegisterCashDeskReceipt(GrpcChannel channel, RegisterCashDeskReceiptRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RegisterCashDeskReceiptRequest, CashDeskShiftActionResponse>(
                (req, meta) => client.RegisterReceiptAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.RegisterReceipt), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Opening a shift uses OpenCashDeskShiftRequest and the OpenShift RPC.
        /// </summary>
        internal static async Task<CashDeskShiftActionResponse> SendOpenCashDeskShift(GrpcChannel channel, OpenCashDeskShiftRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<OpenCashDeskShiftRequest, CashDeskShiftActionResponse>(
                (req, meta) => client.OpenShiftAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.OpenShift), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Closing a shift has its own CloseCashDeskShiftRequest, so an open request cannot be sent
        /// here.
        /// </summary>
        internal static async Task<CashDeskShiftActionResponse> SendCloseCashDeskShift(GrpcChannel channel, CloseCashDeskShiftRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CloseCashDeskShiftRequest, CashDeskShiftActionResponse>(
                (req, meta) => client.CloseShiftAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.CloseShift), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Cash in and cash out share CashInOutRequest. This method sets no fields, so the RPC
        /// called, CashIn here, is the only thing that selects the operation.
        /// </summary>
        internal static async Task<CashDeskShiftActionResponse> SendCashInAsync(GrpcChannel channel, CashInOutRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CashInOutRequest, CashDeskShiftActionResponse>(
                (req, meta) => client.CashInAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.CashIn), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls CashOut with the same CashInOutRequest type as SendCashInAsync, so swapping the
        /// two wrappers still compiles.
        /// </summary>
        internal static async Task<CashDeskShiftActionResponse> SendCashOutAsync(GrpcChannel channel, CashInOutRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CashInOutRequest, CashDeskShiftActionResponse>(
                (req, meta) => client.CashOutAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.CashOut), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Active rates need no argument: Empty goes to GetActiveRate and a RatesResponse comes
        /// back.
        /// </summary>
        internal static async Task<RatesResponse> SendGetActiveRates(GrpcChannel channel)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            Empty empty = new();
            return await GrpcRequestLogger.LogAndCallAsync<Empty, RatesResponse>(
                (req, meta) => client.GetActiveRateAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetActiveRate), empty
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Account calls go to AccountsService. The lookup takes a single id and returns
        /// AccountsResponse.
        /// </summary>
        internal static async Task<AccountsResponse> SendGetAccount(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, AccountsResponse>(
                (req, meta) => client.GetAccountAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.GetAccount), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Account writes send the Account message directly to ManageAccount.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageAccount(GrpcChannel channel, Account request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Account, CommonManageResponse>(
                (req, meta) => client.ManageAccountAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.ManageAccount), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes one account by single id.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAccount(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAccountAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.DeleteAccount), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Identifier creation takes CreateAccountIdentifierRequest, while identifier deletion
        /// below needs only a single id.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCreateAccountIdentifier(GrpcChannel channel, CreateAccountIdentifierRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CreateAccountIdentifierRequest, CommonManageResponse>(
                (req, meta) => client.CreateAccountIdentifierAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.CreateAccountIdentifier), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes one account identifier by its id through DeleteAccountIdentifier.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAccountIdentifier(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAccountIdentifierAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.DeleteAccountIdentifier), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Companies are on BookKeepingService and follow the id-list read that returns the plural
        /// CompaniesResponse.
        /// </summary>
        internal static async Task<CompaniesResponse> SendGetCompanyRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CompaniesResponse>(
                (req, meta) => client.GetCompaniesAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.GetCompanies), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Companies are deleted by id list in one call.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteCompanyRequest(GrpcChannel channel, CommonIdsRequest request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdsRequest, CommonManageResponse>(
                (req, meta) => client.DeleteCompaniesAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.DeleteCompanies), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Company writes send the Company message directly to ManageCompany.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageCompany(GrpcChannel channel, Company request)
        {
            var client = new BookKeepingServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Company, CommonManageResponse>(
                (req, meta) => client.ManageCompanyAsync(req, meta).ResponseAsync,
                BookKeepingService.Descriptor, nameof(client.ManageCompany), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rent service info is read from AccountsService, not RentService, using
        /// AccountRentServiceInfoRequest.
        /// </summary>
        internal static async Task<AccountRentInfoResponse> SendGetRentServiceInfo(GrpcChannel channel, AccountRentServiceInfoRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AccountRentServiceInfoRequest, AccountRentInfoResponse>(
                (req, meta) => client.GetRentServiceInfoAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.GetRentServiceInfo), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Subscription events are registered with their own request type on AccountsService and
        /// return CommonManageResponse.
        /// </summary>
        internal static async Task<CommonManageResponse> SendRegisterSubscriptionEvent(GrpcChannel channel, RegisterSubscriptionEventRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RegisterSubscriptionEventRequest, CommonManageResponse>(
                (req, meta) => client.RegisterSubscriptionEventAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.RegisterSubscriptionEvent), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Rental events have a request type separate from subscription events but go to the same
        /// AccountsService client type.
        /// </summary>
        internal static async Task<CommonManageResponse> SendRegisterRentalEvent(GrpcChannel channel, RegisterRentalEventRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RegisterRentalEventRequest, CommonManageResponse>(
                (req, meta) => client.RegisterRentalEventAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.RegisterRentalEvent), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Turnstile read through TurnstileService.Get with a single id. Its nameof text, "Get",
        /// also appears in the user, user group and cash desk shift getters, so only the descriptor
        /// distinguishes them.
        /// </summary>
        internal static async Task<TurnstilesResponse> SendGetTurnstileRequest(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new TurnstileService.TurnstileServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, TurnstilesResponse>(
                (req, meta) => client.GetAsync(req, meta).ResponseAsync,
                TurnstileService.Descriptor, nameof(client.Get), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Registering a turnstile returns TurnstilesResponse, unlike the Manage call below, which
        /// returns CommonManageResponse.
        /// </summary>
        internal static async Task<TurnstilesResponse> SendRegisterTurnstile(GrpcChannel channel, RegisterTurnstileRequest request)
        {
            var client = new TurnstileService.TurnstileServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RegisterTurnstileRequest, TurnstilesResponse>(
                (req, meta) => client.RegisterAsync(req, meta).ResponseAsync,
                TurnstileService.Descriptor, nameof(client.Register), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Turnstile writes send the Turnstile message itself to the Manage RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendManageTurnstile(GrpcChannel channel, Turnstile request)
        {
            var client = new TurnstileService.TurnstileServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<Turnstile, CommonManageResponse>(
                (req, meta) => client.ManageAsync(req, meta).ResponseAsync,
                TurnstileService.Descriptor, nameof(client.Manage), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// The only method that skips LogAndCallAsync: it delegates to TurnstileDeleteRpcHelper and
        /// passes JTHeaders.Instance.SessionInfo. That value is read from the shared instance when
        /// this method runs, so whatever session info it holds then is what the helper receives.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteTurnstileRequest(GrpcChannel channel, CommonIdRequest request)
        {
            return await TurnstileDeleteRpcHelper.DeleteAsync(channel, request, JTHeaders.Instance.SessionInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the GlobalSettings message whole to SettingsService.UpdateGlobalSettings.
        /// </summary>
        internal static async Task<CommonManageResponse> UpdateGlobalSettings(GrpcChannel channel, GlobalSettings request)
        {
            var client = new SettingsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<GlobalSettings, CommonManageResponse>(
                (req, meta) => client.UpdateGlobalSettingsAsync(req, meta).ResponseAsync,
                SettingsService.Descriptor, nameof(client.UpdateGlobalSettings), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Additional accounts are created through their own AdditionalAccountRequest, separate
        /// from ManageAccount.
        /// </summary>
        internal static async Task<CommonManageResponse> SendCreateAdditionalAccount(GrpcChannel channel, AdditionalAccountRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AdditionalAccountRequest, CommonManageResponse>(
                (req, meta) => client.CreateAdditionalAccountAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.CreateAdditionalAccount), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Balance adjustment and reconciliation, just below, are distinct RPCs with distinct
        /// request types, so one request object cannot go to both.
        /// </summary>
        internal static async Task<CommonManageResponse> SendAdjustAccountBalance(GrpcChannel channel, AdjustAccountBalanceRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AdjustAccountBalanceRequest, CommonManageResponse>(
                (req, meta) => client.AdjustBalanceAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.AdjustBalance), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Reconciliation uses ReconcileAccountBalanceRequest and the ReconcileBalance RPC.
        /// </summary>
        internal static async Task<CommonManageResponse> SendReconcileAccountBalance(GrpcChannel channel, ReconcileAccountBalanceRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReconcileAccountBalanceRequest, CommonManageResponse>(
                (req, meta) => client.ReconcileBalanceAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.ReconcileBalance), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Lists the users in a group through UserGroupsService.GetUsers.
        /// </summary>
        internal static async Task<UsersInGroupResponse> SendGetUsersInGroupRequestAsync(GrpcChannel channel, UsersInGroupRequest request)
        {
            var client = new UserGroupsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<UsersInGroupRequest, UsersInGroupResponse>(
                (req, meta) => client.GetUsersAsync(req, meta).ResponseAsync,
                UserGroupsService.Descriptor, nameof(client.GetUsers), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Assigning a user to a group goes through UserService, not UserGroupsService.
        /// </summary>
        internal static async Task<CommonManageResponse> SendAssignUserToGroupAsync(GrpcChannel channel, AssignUserToGroupRequest request)
        {
            var client = new UserServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AssignUserToGroupRequest, CommonManageResponse>(
                (req, meta) => client.AssignToGroupAsync(req, meta).ResponseAsync,
                UserService.Descriptor, nameof(client.AssignToGroup), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls AccountsService.SendAccountConfirmationOtp with a single account id. The
        /// standalone OTP in SendOtpAsync goes to NotificationService instead.
        /// </summary>
        internal static async Task<CommonManageResponse> SendAccountConfirmationOtpAsync(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CommonManageResponse>(
                (req, meta) => client.SendAccountConfirmationOtpAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.SendAccountConfirmationOtp), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Account confirmation returns its own ConfirmAccountResponse rather than
        /// CommonManageResponse.
        /// </summary>
        internal static async Task<ConfirmAccountResponse> SendConfirmAccountAsync(GrpcChannel channel, ConfirmAccountRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ConfirmAccountRequest, ConfirmAccountResponse>(
                (req, meta) => client.ConfirmAccountAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.ConfirmAccount), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends an OtpRequest through NotificationService.SendOtp.
        /// </summary>
        internal static async Task<CommonManageResponse> SendOtpAsync(GrpcChannel channel, OtpRequest request)
        {
            var client = new NotificationService.NotificationServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<OtpRequest, CommonManageResponse>(
                (req, meta) => client.SendOtpAsync(req, meta).ResponseAsync,
                NotificationService.Descriptor, nameof(client.SendOtp), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// The plural and singular subscription reads use different request types but return the
        /// same AccountSubscriptionsResponse.
        /// </summary>
        internal static async Task<AccountSubscriptionsResponse> SendGetAccountSubscriptions(GrpcChannel channel, AccountActivityRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AccountActivityRequest, AccountSubscriptionsResponse>(
                (req, meta) => client.GetAccountSubscriptionsAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.GetAccountSubscriptions), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// The single-subscription read takes AccountSubscriptionRequest rather than the
        /// AccountActivityRequest used by the list.
        /// </summary>
        internal static async Task<AccountSubscriptionsResponse> SendGetAccountSubscription(GrpcChannel channel, AccountSubscriptionRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AccountSubscriptionRequest, AccountSubscriptionsResponse>(
                (req, meta) => client.GetAccountSubscriptionAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.GetAccountSubscription), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes one id and returns the plural RateDetailsResponse.
        /// </summary>
        internal static async Task<RateDetailsResponse> SendGetRateDetail(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, RateDetailsResponse>(
                (req, meta) => client.GetRateDetailAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetRateDetail), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes one id and returns the plural RateDetailSchedulesResponse.
        /// </summary>
        internal static async Task<RateDetailSchedulesResponse> SendGetRateDetailSchedule(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new AdmissionService.AdmissionServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, RateDetailSchedulesResponse>(
                (req, meta) => client.GetRateDetailScheduleAsync(req, meta).ResponseAsync,
                AdmissionService.Descriptor, nameof(client.GetRateDetailSchedule), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Transactions share AccountActivityRequest with the subscription list, so one request
        /// object can feed both calls.
        /// </summary>
        internal static async Task<AccountTransactionsResponse> SendGetAccountTransactions(GrpcChannel channel, AccountActivityRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<AccountActivityRequest, AccountTransactionsResponse>(
                (req, meta) => client.GetAccountTransactionsAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.GetAccountTransactions), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Transactions, CashFlow, Withdrawals, Bonuses, Identifiers and the two employee reports
        /// all take ReportRequest and return ReportResponse, so the RPC alone selects the report.
        /// </summary>
        internal static async Task<ReportResponse> SendReportTransactions(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.TransactionsAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.Transactions), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Cash flow report on ReportService with the shared ReportRequest and ReportResponse pair.
        /// </summary>
        internal static async Task<ReportResponse> SendReportCashFlow(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.CashFlowAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.CashFlow), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Withdrawals report with the same request and response types as the other ReportService
        /// calls.
        /// </summary>
        internal static async Task<ReportResponse> SendReportWithdrawals(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.WithdrawalsAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.Withdrawals), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Bonuses report, again on the shared ReportRequest and ReportResponse pair.
        /// </summary>
        internal static async Task<ReportResponse> SendReportBonuses(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.BonusesAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.Bonuses), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Identifiers report with the same request and response types.
        /// </summary>
        internal static async Task<ReportResponse> SendReportIdentifiers(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.IdentifiersAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.Identifiers), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Subscription deletion takes a DeleteSubscriptionRequest instead of a plain id.
        /// </summary>
        internal static async Task<CommonManageResponse> SendDeleteAccountSubscription(GrpcChannel channel, DeleteSubscriptionRequest request)
        {
            var client = new AccountsService.AccountsServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<DeleteSubscriptionRequest, CommonManageResponse>(
                (req, meta) => client.DeleteAccountSubscriptionAsync(req, meta).ResponseAsync,
                AccountsService.Descriptor, nameof(client.DeleteAccountSubscription), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Searches cash desk shifts with GetCashDeskShiftsRequest and returns the plural
        /// CashDeskShiftsResponse.
        /// </summary>
        internal static async Task<CashDeskShiftsResponse> SendSearchCashDeskShifts(GrpcChannel channel, GetCashDeskShiftsRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<GetCashDeskShiftsRequest, CashDeskShiftsResponse>(
                (req, meta) => client.SearchAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.Search), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads one shift by single id into CashDeskShiftResponse.
        /// </summary>
        internal static async Task<CashDeskShiftResponse> SendGetCashDeskShift(GrpcChannel channel, CommonIdRequest request)
        {
            var client = new CashDeskServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<CommonIdRequest, CashDeskShiftResponse>(
                (req, meta) => client.GetAsync(req, meta).ResponseAsync,
                CashDeskService.Descriptor, nameof(client.Get), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Employee rental kit report on ReportService with the shared ReportRequest and
        /// ReportResponse pair.
        /// </summary>
        internal static async Task<ReportResponse> SendReportRentalKitsIssuedByEmployee(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.RentalKitsIssuedByEmployeeAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.RentalKitsIssuedByEmployee), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Same request and response types as the other employee report; only the
        /// EmployeeInSubscriptions RPC differs.
        /// </summary>
        internal static async Task<ReportResponse> SendReportEmployeeInSubscriptions(GrpcChannel channel, ReportRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<ReportRequest, ReportResponse>(
                (req, meta) => client.EmployeeInSubscriptionsAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.EmployeeInSubscriptions), request
                ).ConfigureAwait(false);
        }  
        
        /// <summary>
        /// Paged reports take a PageRequest and return report-specific response types instead of
        /// ReportResponse.
        /// </summary>
        internal static async Task<RentalKitsInUseReportResponse> SendReportRentalKitsInUse(GrpcChannel channel, PageRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<PageRequest, RentalKitsInUseReportResponse>(
                (req, meta) => client.RentalKitsInUseAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.RentalKitsInUse), request
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Users-on-venue report, paged by PageRequest.
        /// </summary>
        internal static async Task<UsersOnVenueReportResponse> SendReportUsersOnVenue(GrpcChannel channel, PageRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<PageRequest, UsersOnVenueReportResponse>(
                (req, meta) => client.UsersOnVenueAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.UsersOnVenue), request
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// One of two methods that pass a fifth argument, a delegate turning the reply into short
        /// text. For 25 numbers and no errors it yields "25 phone numbers, …, errors: 0".
        /// PageResponse is interpolated through its ToString, which for a protobuf message is JSON,
        /// and comes out empty if null.
        /// </summary>
        internal static async Task<PhoneNumbersResponse> SendReportPhoneNumbers(GrpcChannel channel, PhoneNumbersRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<PhoneNumbersRequest, PhoneNumbersResponse>(
                (req, meta) => client.PhoneNumbersAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.PhoneNumbers), request,
                response => $"{response.PhoneNumbers.Count} phone numbers, {response.PageResponse}, errors: {response.Errors.Count}"
                ).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Its summary delegate reports Content.Length as the byte count rather than the content
        /// itself. A reply named report.csv with RowCount 120 and 4096 content bytes gives
        /// "report.csv: 120 rows, 4096 bytes, errors: 0".
        /// </summary>
        internal static async Task<PhoneNumbersExportResponse> SendReportPhoneNumbersExport(GrpcChannel channel, PhoneNumbersRequest request)
        {
            var client = new ReportService.ReportServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<PhoneNumbersRequest, PhoneNumbersExportResponse>(
                (req, meta) => client.PhoneNumbersExportAsync(req, meta).ResponseAsync,
                ReportService.Descriptor, nameof(client.PhoneNumbersExport), request,
                response => $"{response.FileName}: {response.RowCount} rows, {response.Content.Length} bytes, errors: {response.Errors.Count}"
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Diia calls go to DiiaService. Initialising a document package takes RequestDocument and
        /// returns DiiaDocumentResponse.
        /// </summary>
        internal static async Task<DiiaDocumentResponse> SendDiiaDocumentPackageInit(GrpcChannel channel, RequestDocument request)
        {
            var client = new DiiaService.DiiaServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<RequestDocument, DiiaDocumentResponse>(
                (req, meta) => client.DocumentPackageInitAsync(req, meta).ResponseAsync,
                DiiaService.Descriptor, nameof(client.DocumentPackageInit), request
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Document tracking uses TrackDocumentRequest and TrackDocumentResponse on the same
        /// DiiaService client type.
        /// </summary>
        internal static async Task<TrackDocumentResponse> SendDiiaTrackDocument(GrpcChannel channel, TrackDocumentRequest request)
        {
            var client = new DiiaService.DiiaServiceClient(channel);
            return await GrpcRequestLogger.LogAndCallAsync<TrackDocumentRequest, TrackDocumentResponse>(
                (req, meta) => client.TrackDocumentAsync(req, meta).ResponseAsync,
                DiiaService.Descriptor, nameof(client.TrackDocument), request
                ).ConfigureAwait(false);
        }

    }
}

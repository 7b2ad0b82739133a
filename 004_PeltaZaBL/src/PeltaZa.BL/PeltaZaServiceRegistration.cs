/*
 * Registers the business layer's request services in a dependency injection container and builds a
 * generic host that loads configuration, runs that registration, adds Sentry and filters one
 * logging category. AddApplicationServices scans this assembly for AutoMapper profiles and then
 * adds each listed service as a singleton, so one instance is shared by every caller for the
 * container's lifetime. HostBuilder stacks JSON files and environment variables as configuration
 * sources and calls AddApplicationServices from its ConfigureServices callback. Callers receive an
 * unbuilt IHostBuilder and must call Build themselves before any service can be resolved.
 */
namespace PeltaZa.BL;

using MELNOTIX.Libs.Common.Config;
using MELNOTIX.Libs.Connectivity.Logging;
using PeltaZa.BL.Global;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Grpc.BookKeeping.Companies;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Grpc.Session;
using PeltaZa.BL.Grpc.Testing;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Grpc.Search;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.Grpc.Admission.Venues;
using PeltaZa.BL.Grpc.Admission.RateGroups;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Grpc.Admission.Turnstiles;
using PeltaZa.BL.Grpc.Admission.TarifficationPause;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Grpc.Diia;
using PeltaZa.BL.Grpc.Notifications;
using PeltaZa.BL.Grpc.Reports;
using PeltaZa.BL.Grpc.Global;
using PeltaZa.BL.RequestWrappers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Reflection;

public static class PeltaZaServiceRegistration
{
    /// <summary>
    /// Extension method that returns the same collection it was given, so it can be chained with
    /// other registrations.
    /// </summary>
    public static IServiceCollection AddApplicationServices(this IServiceCollection services)
    {
        // The empty lambda adds no mapping configuration of its own; profiles come only from the
        // assembly that holds this class, so profiles defined in other assemblies are not picked
        // up by this call.
        services.AddAutoMapper(_ => { }, Assembly.GetExecutingAssembly());

        // Every registration below uses AddSingleton, so each service is created once, on first
        // resolution, and any constructor dependency it receives is held for the rest of the
        // host's lifetime.
        services.AddSingleton<ApplicationConfigurationService>();
        services.AddSingleton<CreateSessionRequestsService>();

        services.AddSingleton<GetUserGroupsRequestService>();
        services.AddSingleton<GetUserGroupRequestService>();
        services.AddSingleton<DeleteUserGroupRequestService>();
        services.AddSingleton<CopyUserGroupRequestService>();
        services.AddSingleton<ManageUserGroupRequestService>();
        services.AddSingleton<GetUsersInGroupRequestService>();


        services.AddSingleton<GetTestErrorRequestService>();

        services.AddSingleton<GetUserRequestService>();
        services.AddSingleton<CreateUserRequestService>();
        services.AddSingleton<UpdateUserRequestService>();
        
        services.AddSingleton<ManageManufacturerService>();

        services.AddSingleton<ManageHolidayService>();

        services.AddSingleton<ManageVenueService>();

        services.AddSingleton<ManageRateGroupService>();

        services.AddSingleton<ManageSupplierService>();

        services.AddSingleton<InitializeUxRequestService>();

        services.AddSingleton<GetManufacturerService>();

        services.AddSingleton<GetHolidayService>();

        services.AddSingleton<GetVenueService>();

        services.AddSingleton<GetRateGroupService>();

        services.AddSingleton<GetSupplierService>();

        services.AddSingleton<GetAssetService>();

        services.AddSingleton<ManageAssetRequestService>();
        services.AddSingleton<ManageAssetGroupService>();
        services.AddSingleton<AssignAssetsToGroupService>();

        services.AddSingleton<DeleteManufacturerService>();

        services.AddSingleton<DeleteHolidayService>();

        services.AddSingleton<DeleteVenueService>();

        services.AddSingleton<DeleteRateGroupService>();

        services.AddSingleton<DeleteSupplierService>();

        services.AddSingleton<DeleteAssetService>();

        services.AddSingleton<DeleteAssetGroupService>();
        services.AddSingleton<DeleteAssetArticleService>();

        // Search services are registered together with the rental kit services that follow;
        // registration order does not affect resolution here because each type is requested by its
        // own type.
        services.AddSingleton<SearchService>();
        services.AddSingleton<SearchRequestsSender>();
        services.AddSingleton<CreateGrdService>();
        services.AddSingleton<GetRentalKitsService>();
        services.AddSingleton<DeleteRentalKitsService>();
        services.AddSingleton<ManageRentalKitService>();
        services.AddSingleton<AssignItemsToRentalKitService>();

        services.AddSingleton<ManageRateService>();
        services.AddSingleton<ManageRateDetailService>();
        services.AddSingleton<ManageRateDetailScheduleService>();
        services.AddSingleton<GetRateDetailService>();
        services.AddSingleton<GetRateDetailScheduleService>();
        services.AddSingleton<GetRateService>();
        services.AddSingleton<DeleteRateService>();
        services.AddSingleton<DeleteRateDetailsService>();
        services.AddSingleton<DeleteRateDetailSchedulesService>();
        services.AddSingleton<CopyRateService>();
        services.AddSingleton<UpdateRateFavouriteService>();
        services.AddSingleton<UpdateRateActivationService>();
        services.AddSingleton<ManageRateActionService>();

        services.AddSingleton<RegisterCashDeskService>();
        services.AddSingleton<GetCashDesksService>();
        services.AddSingleton<ManageCashDeskService>();
        services.AddSingleton<DeleteCashDeskService>();
        services.AddSingleton<ArchiveCashDeskService>();

        // The tariffication pause group is registered as singletons too, so any pause state kept
        // inside these instances is shared by every caller of the container.
        services.AddSingleton<TarifficationPauseMonitor>();
        services.AddSingleton<PauseTarifficationService>();
        services.AddSingleton<ReleaseTarifficationService>();
        services.AddSingleton<GetTarifficationPauseStateService>();
        services.AddSingleton<GetTarifficationPausesReportService>();
        services.AddSingleton<ForceLeadOutByVenueService>();

        services.AddSingleton<CashDeskShiftService>();

        services.AddSingleton<GetActiveRatesService>();
        services.AddSingleton<GetAccountService>();
        services.AddSingleton<ManageAccountService>();
        services.AddSingleton<DeleteAccountService>();

        services.AddSingleton<CreateAccountIdentifierService>();
        services.AddSingleton<DeleteAccountIdentifierService>();

        services.AddSingleton<RegisterCashDeskReceiptService>();

        services.AddSingleton<GetCompanyService>();
        services.AddSingleton<ManageCompanyService>();
        services.AddSingleton<DeleteCompanyService>();

        services.AddSingleton<CashInOutService>();

        services.AddSingleton<GetRentServiceInfoService>();

        services.AddSingleton<RegisterSubscriptionEventService>();
        services.AddSingleton<RegisterRentalEventService>();

        services.AddSingleton<GetTurnstileService>();
        services.AddSingleton<RegisterTurnstileService>();
        services.AddSingleton<ManageTurnstileService>();
        services.AddSingleton<DeleteTurnstileService>();

        services.AddSingleton<UpdateGlobalSettingsService>();
        services.AddSingleton<UpdateCheckBoxSettingsService>();
        services.AddSingleton<GetCheckBoxSettingsService>();

        services.AddSingleton<CreateAdditionalAccountService>();
        services.AddSingleton<AdjustAccountBalanceService>();
        services.AddSingleton<GetUsersInGroupRequestService>();
        services.AddSingleton<AssignUserToGroupService>();
        services.AddSingleton<SendOtpService>();
        services.AddSingleton<SendAccountConfirmationOtpService>();
        services.AddSingleton<ConfirmAccountService>();
        services.AddSingleton<GetAccountSubscriptionsService>();
        services.AddSingleton<GetAccountSubscriptionService>();
        services.AddSingleton<GetAccountTransactionsService>();
        services.AddSingleton<DeleteAccountSubscriptionService>();
        services.AddSingleton<ReconcileAccountBalanceService>();
        services.AddSingleton<AccountActionService>();

        services.AddSingleton<TransactionsReportService>();
        services.AddSingleton<BonusesReportService>();
        services.AddSingleton<IdentifiersReportService>();
        services.AddSingleton<WithdrawalsReportService>();
        services.AddSingleton<CashFlowReportService>();
        services.AddSingleton<GetCashDeskShiftsService>();
        services.AddSingleton<GetCashDeskShiftService>();
        services.AddSingleton<RentalKitsIssuedByEmployeeReportService>();
        services.AddSingleton<EmployeeInSubscriptionsService>();
        services.AddSingleton<RentalKitsInUseReportService>();
        services.AddSingleton<UsersOnVenueReportService>();
        services.AddSingleton<PhoneNumbersReportService>();
        services.AddSingleton<PhoneNumbersExportService>();

        // Last registration before the collection is returned to the caller for further chaining.
        services.AddSingleton<DiiaService>();

        return services;
    }

    /// <summary>
    /// Each call creates a fresh builder, so configuration and service registrations are set up
    /// anew every time it is called.
    /// </summary>
    public static IHostBuilder HostBuilder()
    {
        return new HostBuilder()
            .ConfigureAppConfiguration((context, configurationBuilder) =>
            {
                // The base file is required, so building the host fails when it is absent;
                // reloadOnChange lets edits to it refresh configuration values while the process
                // runs.
                configurationBuilder.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);
                // Added after the base file, so its keys override matching base keys; for example
                // an environment named Development reads appsettings.Development.json, and when no
                // environment is set the name is Production.
                configurationBuilder.AddJsonFile($"appsettings.{context.HostingEnvironment.EnvironmentName}.json", optional: true);
                // Environment variables are added last and therefore override values from both
                // JSON files.
                configurationBuilder.AddEnvironmentVariables();
            })
            .ConfigureServices((context, services) =>
            {
                // The application services are registered here, once the configuration sources
                // above have been set up.
                services.AddApplicationServices();
            })
            .UseSentry()
            .ConfigureLogging(logging =>
            {
                // LogLevel.None silences every message from the AutoMapper license category, while
                // all other categories keep their normal filtering.
                logging.AddFilter("LuckyPennySoftware.AutoMapper.License", LogLevel.None);
            });
    }
}

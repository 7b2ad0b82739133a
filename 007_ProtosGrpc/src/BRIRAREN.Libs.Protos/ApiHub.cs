/*
 * Builds, once per process, the protobuf reflection descriptor for a schema whose message types
 * are ApiResponse, ErrorResponse, InitializeUxResponse, GlobalSettings, CheckboxSettings,
 * CheckboxSettingsResponse, AppVersionsResponse and AppVersion. The static constructor decodes an
 * embedded serialized descriptor and links it to the descriptors of 23 other schema files it
 * depends on. It also ties each described message to its C# class, parser and property names. The
 * result sits in one private static field and is read through the Descriptor property. The warning
 * suppressions here quiet missing-XML-doc, obsolete-member, CLS-attribute and lowercase-type-name
 * diagnostics across this file.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Api {

  /// <summary>Holder for reflection information generated from api_hub.proto</summary>
  public static class ApiHubReflection {

    #region Descriptor
    /// <summary>File descriptor for api_hub.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter does no work of its own and returns the field filled by the static constructor.
      // Reading it triggers that constructor on first access, and the runtime runs it once while
      // other threads wait, so every caller gets the same FileDescriptor instance. For example,
      // the first read of ApiHubReflection.Descriptor from any thread builds the descriptor, and
      // every later read returns that same reference without rebuilding.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never reassigned in this class. Outside code can
    /// reach it only through Descriptor, so it cannot replace the built value. The descriptor it
    /// holds covers the eight messages registered in the constructor, in the same order they are
    /// listed there.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Because the static constructor is explicit, the type is not marked beforefieldinit, so
    /// initialization runs exactly at the first use of a static member and not earlier. Each
    /// dependency's Descriptor read in the call below is evaluated before FromGeneratedCode runs.
    /// That triggers those classes' own static constructors first, so every imported file is built
    /// before this one. If anything in here throws, the runtime caches the failure, and later
    /// accesses do not retry the build.
    /// </summary>
    static ApiHubReflection() {
      // Decodes the Base64 chunks into the serialized FileDescriptorProto bytes. string.Concat
      // joins the chunks with no separator, so how they are split over lines has no effect on the
      // result, but changing any chunk changes the whole byte stream. A malformed chunk makes
      // FromBase64String throw FormatException. That surfaces to callers as a
      // TypeInitializationException and leaves this type unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1hcGlfaHViLnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnBy",
            "b3RvGgxjb21tb24ucHJvdG8aEXV4X21lc3NhZ2VzLnByb3RvGg5zZXNzaW9u",
            "cy5wcm90bxoKdXNlci5wcm90bxoVdXNlcl9ncm91cF9iYXNlLnByb3RvGhB1",
            "c2VyX2dyb3VwLnByb3RvGgxicmFuY2gucHJvdG8aD3dhcmVob3VzZS5wcm90",
            "bxoTYXBpX2h1Yl9lbnVtcy5wcm90bxoMc2VhcmNoLnByb3RvGhJib29rX2tl",
            "ZXBpbmcucHJvdG8aCnJlbnQucHJvdG8aD2FkbWlzc2lvbi5wcm90bxoPY2Fz",
            "aF9kZXNrLnByb3RvGg1hY2NvdW50LnByb3RvGg90dXJuc3RpbGUucHJvdG8a",
            "DHJlcG9ydC5wcm90bxoKZGlpYS5wcm90bxoSbm90aWZpY2F0aW9uLnByb3Rv",
            "GglmYXEucHJvdG8aEmFkbWluX2NvbW1vbi5wcm90bxoKbmV3cy5wcm90byKk",
            "GgoLQXBpUmVzcG9uc2USNQoVR2V0VXhNZXNzYWdlc1Jlc3BvbnNlGAEgASgL",
            "MhYuR2V0VXhNZXNzYWdlc1Jlc3BvbnNlEjEKE1Nlc3Npb25JbmZvUmVzcG9u",
            "c2UYAiABKAsyFC5TZXNzaW9uSW5mb1Jlc3BvbnNlEjMKFEluaXRpYWxpemVV",
            "eFJlc3BvbnNlGAMgASgLMhUuSW5pdGlhbGl6ZVV4UmVzcG9uc2USMwoUQ29t",
            "bW9uTWFuYWdlUmVzcG9uc2UYBCABKAsyFS5Db21tb25NYW5hZ2VSZXNwb25z",
            "ZRI1ChVHZXRVc2VyR3JvdXBzUmVzcG9uc2UYBSABKAsyFi5HZXRVc2VyR3Jv",
            "dXBzUmVzcG9uc2USNwoWR2V0UGVybWlzc2lvbnNSZXNwb25zZRgGIAEoCzIX",
            "LkdldFBlcm1pc3Npb25zUmVzcG9uc2USLQoRR2V0QnJhbmNoUmVzcG9uc2UY",
            "ByABKAsyEi5HZXRCcmFuY2hSZXNwb25zZRIxChNHZXRCcmFuY2hlc1Jlc3Bv",
            "bnNlGAggASgLMhQuR2V0QnJhbmNoZXNSZXNwb25zZRIpChFUZXN0RXJyb3JS",
            "ZXNwb25zZRgJIAEoCzIOLkVycm9yUmVzcG9uc2USJwoOQXNzZXRzUmVzcG9u",
            "c2UYCiABKAsyDy5Bc3NldHNSZXNwb25zZRI1ChVBc3NldEFydGljbGVzUmVz",
            "cG9uc2UYCyABKAsyFi5Bc3NldEFydGljbGVzUmVzcG9uc2USMQoTQXBwVmVy",
            "c2lvbnNSZXNwb25zZRgMIAEoCzIULkFwcFZlcnNpb25zUmVzcG9uc2USNQoV",
            "U2VhcmNoU2VydmljZVJlc3BvbnNlGA0gASgLMhYuU2VhcmNoU2VydmljZVJl",
            "c3BvbnNlEiMKDFVzZXJSZXNwb25zZRgOIAEoCzINLlVzZXJSZXNwb25zZRIz",
            "ChRNYW51ZmFjdHVyZXJSZXNwb25zZRgPIAEoCzIVLk1hbnVmYWN0dXJlclJl",
            "c3BvbnNlEisKEFN1cHBsaWVyUmVzcG9uc2UYECABKAsyES5TdXBwbGllclJl",
            "c3BvbnNlEi8KEkFzc2V0R3JvdXBSZXNwb25zZRgRIAEoCzITLkFzc2V0R3Jv",
            "dXBSZXNwb25zZRIvChJSZW50YWxLaXRzUmVzcG9uc2UYEiABKAsyEy5SZW50",
            "YWxLaXRzUmVzcG9uc2USJwoOVmVudWVzUmVzcG9uc2UYEyABKAsyDy5WZW51",
            "ZXNSZXNwb25zZRIrChBIb2xpZGF5c1Jlc3BvbnNlGBQgASgLMhEuSG9saWRh",
            "eXNSZXNwb25zZRIjCgxSYXRlUmVzcG9uc2UYFSABKAsyDS5SYXRlUmVzcG9u",
            "c2USLwoSUmF0ZUdyb3Vwc1Jlc3BvbnNlGBYgASgLMhMuUmF0ZUdyb3Vwc1Jl",
            "c3BvbnNlEjEKE1JhdGVEZXRhaWxzUmVzcG9uc2UYFyABKAsyFC5SYXRlRGV0",
            "YWlsc1Jlc3BvbnNlEkEKG1JhdGVEZXRhaWxTY2hlZHVsZXNSZXNwb25zZRgY",
            "IAEoCzIcLlJhdGVEZXRhaWxTY2hlZHVsZXNSZXNwb25zZRItChFDYXNoRGVz",
            "a3NSZXNwb25zZRgZIAEoCzISLkNhc2hEZXNrc1Jlc3BvbnNlEi0KEUNvbXBh",
            "bmllc1Jlc3BvbnNlGBogASgLMhIuQ29tcGFuaWVzUmVzcG9uc2USNwoWQ2Fz",
            "aERlc2tTaGlmdHNSZXNwb25zZRgbIAEoCzIXLkNhc2hEZXNrU2hpZnRzUmVz",
            "cG9uc2USJQoNUmF0ZXNSZXNwb25zZRgcIAEoCzIOLlJhdGVzUmVzcG9uc2US",
            "NQoVQ2FzaERlc2tTaGlmdFJlc3BvbnNlGB0gASgLMhYuQ2FzaERlc2tTaGlm",
            "dFJlc3BvbnNlEkMKHEFjY291bnRTdWJzY3JpcHRpb25zUmVzcG9uc2UYHiAB",
            "KAsyHS5BY2NvdW50U3Vic2NyaXB0aW9uc1Jlc3BvbnNlEjkKF0FjY291bnRS",
            "ZW50SW5mb1Jlc3BvbnNlGB8gASgLMhguQWNjb3VudFJlbnRJbmZvUmVzcG9u",
            "c2USLwoSVHVybnN0aWxlc1Jlc3BvbnNlGCAgASgLMhMuVHVybnN0aWxlc1Jl",
            "c3BvbnNlEisKEEFjY291bnRzUmVzcG9uc2UYISABKAsyES5BY2NvdW50c1Jl",
            "c3BvbnNlEjUKFVR1cm5zdGlsZU9wZW5SZXNwb25zZRgiIAEoCzIWLlR1cm5z",
            "dGlsZU9wZW5SZXNwb25zZRI7ChhDaGVja0JveFNldHRpbmdzUmVzcG9uc2UY",
            "IyABKAsyGS5DaGVja2JveFNldHRpbmdzUmVzcG9uc2USQQobQ2FzaERlc2tT",
            "aGlmdEFjdGlvblJlc3BvbnNlGCQgASgLMhwuQ2FzaERlc2tTaGlmdEFjdGlv",
            "blJlc3BvbnNlEjMKFFVzZXJzSW5Hcm91cFJlc3BvbnNlGCUgASgLMhUuVXNl",
            "cnNJbkdyb3VwUmVzcG9uc2USQQobQWNjb3VudFRyYW5zYWN0aW9uc1Jlc3Bv",
            "bnNlGCYgASgLMhwuQWNjb3VudFRyYW5zYWN0aW9uc1Jlc3BvbnNlEicKDlJl",
            "cG9ydFJlc3BvbnNlGCcgASgLMg8uUmVwb3J0UmVzcG9uc2USPwoaVXNlcnNP",
            "blZlbnVlUmVwb3J0UmVzcG9uc2UYKCABKAsyGy5Vc2Vyc09uVmVudWVSZXBv",
            "cnRSZXNwb25zZRJFCh1SZW50YWxLaXRzSW5Vc2VSZXBvcnRSZXNwb25zZRgp",
            "IAEoCzIeLlJlbnRhbEtpdHNJblVzZVJlcG9ydFJlc3BvbnNlEkEKG0RpaWFE",
            "b2N1bWVudFBhY2thZ2VSZXNwb25zZRgqIAEoCzIcLkRpaWFEb2N1bWVudFBh",
            "Y2thZ2VSZXNwb25zZRIzChREaWlhRG9jdW1lbnRSZXNwb25zZRgrIAEoCzIV",
            "LkRpaWFEb2N1bWVudFJlc3BvbnNlEjMKFERpaWFEZWVwbGlua1Jlc3BvbnNl",
            "GDYgASgLMhUuRGlpYURlZXBsaW5rUmVzcG9uc2USUQojVmFsaWRhdGVTZWxm",
            "UmVnaXN0cmF0aW9uT3RwUmVzcG9uc2UYNyABKAsyJC5WYWxpZGF0ZVNlbGZS",
            "ZWdpc3RyYXRpb25PdHBSZXNwb25zZRI1ChVUcmFja0RvY3VtZW50UmVzcG9u",
            "c2UYLCABKAsyFi5UcmFja0RvY3VtZW50UmVzcG9uc2USMwoUQWNjb3VudElu",
            "Zm9zUmVzcG9uc2UYLSABKAsyFS5BY2NvdW50SW5mb3NSZXNwb25zZRIrChBV",
            "c2VySW5mb1Jlc3BvbnNlGC4gASgLMhEuVXNlckluZm9SZXNwb25zZRJJCh9J",
            "bml0aWF0ZUV4dGVybmFsUGF5bWVudFJlc3BvbnNlGC8gASgLMiAuSW5pdGlh",
            "dGVFeHRlcm5hbFBheW1lbnRSZXNwb25zZRI1ChVQYXltZW50U3RhdHVzUmVz",
            "cG9uc2UYMCABKAsyFi5QYXltZW50U3RhdHVzUmVzcG9uc2USRwoeUGVuZGlu",
            "Z0V4dGVybmFsUGF5bWVudFJlc3BvbnNlGDEgASgLMh8uUGVuZGluZ0V4dGVy",
            "bmFsUGF5bWVudFJlc3BvbnNlEiEKC0ZhcVJlc3BvbnNlGDIgASgLMgwuRmFx",
            "UmVzcG9uc2USMQoTVXBsb2FkSW1hZ2VSZXNwb25zZRgzIAEoCzIULlVwbG9h",
            "ZEltYWdlUmVzcG9uc2USIwoMTmV3c1Jlc3BvbnNlGDQgASgLMg0uTmV3c1Jl",
            "c3BvbnNlEjcKFkNvbmZpcm1BY2NvdW50UmVzcG9uc2UYNSABKAsyFy5Db25m",
            "aXJtQWNjb3VudFJlc3BvbnNlEjUKFUZpc2NhbFJlY2VpcHRSZXNwb25zZRg4",
            "IAEoCzIWLkZpc2NhbFJlY2VpcHRSZXNwb25zZRI/ChpUYXJpZmZpY2F0aW9u",
            "UGF1c2VSZXNwb25zZRg5IAEoCzIbLlRhcmlmZmljYXRpb25QYXVzZVJlc3Bv",
            "bnNlEkEKG0ZvcmNlTGVhZE91dEJ5VmVudWVSZXNwb25zZRg6IAEoCzIcLkZv",
            "cmNlTGVhZE91dEJ5VmVudWVSZXNwb25zZRIvChJTYWxlc0NoYXJ0UmVzcG9u",
            "c2UYOyABKAsyEy5TYWxlc0NoYXJ0UmVzcG9uc2USMwoUUGhvbmVOdW1iZXJz",
            "UmVzcG9uc2UYPCABKAsyFS5QaG9uZU51bWJlcnNSZXNwb25zZRI/ChpQaG9u",
            "ZU51bWJlcnNFeHBvcnRSZXNwb25zZRg9IAEoCzIbLlBob25lTnVtYmVyc0V4",
            "cG9ydFJlc3BvbnNlEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VXYXJu",
            "aW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IiUwoNRXJyb3JS",
            "ZXNwb25zZRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIe",
            "CgZFcnJvcnMYZiADKAsyDi5SZXNwb25zZUVycm9yIqgCChRJbml0aWFsaXpl",
            "VXhSZXNwb25zZRIiCgpVc2VyR3JvdXBzGAIgAygLMg4uVXNlckdyb3VwTGl0",
            "ZRIdCghCcmFuY2hlcxgDIAMoCzILLkJyYW5jaExpdGUSGQoRSXNDaGVja2Jv",
            "eEVuYWJsZWQYBCABKAgSIAoYQ2hlY2tib3hOdW1iZXJPZkF0dGVtcHRzGAUg",
            "ASgFEicKDkdsb2JhbFNldHRpbmdzGAYgASgLMg8uR2xvYmFsU2V0dGluZ3MS",
            "IwoMVXNlclNldHRpbmdzGAcgASgLMg0uVXNlclNldHRpbmdzEiIKCFdhcm5p",
            "bmdzGGUgAygLMhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIO",
            "LlJlc3BvbnNlRXJyb3IisAEKDkdsb2JhbFNldHRpbmdzEhAKCEJyYW5jaElk",
            "GAEgASgFEhcKD1NldHRpbmdzVmVyc2lvbhgCIAEoBRIXCg9EZWZhdWx0TGFu",
            "Z3VhZ2UYAyABKAkSGgoSU3VwcG9ydGVkTGFuZ3VhZ2VzGAQgAygJEiUKHUFs",
            "bG93UmVudEZvclVudmVyaWZpZWRBY2NvdW50GAUgASgIEhcKD0VtcGxveWVl",
            "R3JvdXBJZBgGIAEoBSK6AQoQQ2hlY2tib3hTZXR0aW5ncxIhChlXYWl0Q2Fo",
            "RGVza0lzT3BlbmVkU3RhdHVzGAEgASgIEiEKGUFjY2Vzc1Rva2VuRXhwaXJh",
            "dGlvblRpbWUYAiABKAUSGAoQTnVtYmVyT2ZBdHRlbXB0cxgDIAEoBRIXCg9B",
            "dHRlbXB0c1RpbWVPdXQYBCABKAUSHQoVRW5hYmxlRXh0ZW5kZWRMb2dnaW5n",
            "GAUgASgIEg4KBkFwaUtleRgGIAEoCSKLAQoYQ2hlY2tib3hTZXR0aW5nc1Jl",
            "c3BvbnNlEisKEENoZWNrYm94U2V0dGluZ3MYASABKAsyES5DaGVja2JveFNl",
            "dHRpbmdzEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VXYXJuaW5nEh4K",
            "BkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IiewoTQXBwVmVyc2lvbnNS",
            "ZXNwb25zZRIgCgtBcHBWZXJzaW9ucxgBIAMoCzILLkFwcFZlcnNpb24SIgoI",
            "V2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJyb3JzGGYg",
            "AygLMg4uUmVzcG9uc2VFcnJvciKOAQoKQXBwVmVyc2lvbhItCg9BcHBsaWNh",
            "dGlvblR5cGUYASABKA4yFC5FbnVtQXBwbGljYXRpb25UeXBlEg8KB1ZlcnNp",
            "b24YAiABKAkSLQoJQnVpbGREYXRlGAMgASgLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcBIRCglCdWlsZEhhc2gYBCABKAlCFaoCEkxCLkxpYnMuUHJv",
            "dG9zLkFwaWIGcHJvdG8z"));
      // FromGeneratedCode parses these bytes and links them to the dependency array. That array
      // has to name the imported files in the same order and count the serialized descriptor lists
      // (23 here), or the build throws. UxMessagesReflection is named without a namespace, so it
      // resolves from this namespace or an enclosing one. The outer GeneratedClrTypeInfo passes
      // null for file-level enums and extensions, then one entry per top-level message, matched by
      // position, eight in all. Each entry's string array names C# properties in field order, such
      // as the 63 of ApiResponse ending with Warnings and Errors. The trailing nulls mean no
      // oneofs, nested enums, extensions or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, UxMessagesReflection.Descriptor, global::BRIRAREN.Libs.Protos.Sessions.SessionsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Users.UserReflection.Descriptor, global::BRIRAREN.Libs.Protos.Users.UserGroupBaseReflection.Descriptor, global::BRIRAREN.Libs.Protos.Users.UserGroupReflection.Descriptor, global::BRIRAREN.Libs.Protos.Accounts.BranchReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.WarehouseReflection.Descriptor, global::BRIRAREN.Services.BusinessHub.DTO.Enums.ApiHubEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Search.SearchReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.RentReflection.Descriptor, global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReflection.Descriptor, global::BRIRAREN.Libs.Protos.Accounts.AccountReflection.Descriptor, global::BRIRAREN.Libs.Protos.Turnstiles.TurnstileReflection.Descriptor, global::BRIRAREN.Libs.Protos.Reports.ReportReflection.Descriptor, global::BRIRAREN.Libs.Protos.Diia.DiiaReflection.Descriptor, global::BRIRAREN.Libs.Protos.Notifications.NotificationReflection.Descriptor, global::BRIRAREN.Libs.Protos.Faq.FaqReflection.Descriptor, global::BRIRAREN.Libs.Protos.Admin.Common.AdminCommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.News.NewsReflection.Descriptor },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.ApiResponse), global::BRIRAREN.Libs.Protos.Api.ApiResponse.Parser, new[]{ "GetUxMessagesResponse", "SessionInfoResponse", "InitializeUxResponse", "CommonManageResponse", "GetUserGroupsResponse", "GetPermissionsResponse", "GetBranchResponse", "GetBranchesResponse", "TestErrorResponse", "AssetsResponse", "AssetArticlesResponse", "AppVersionsResponse", "SearchServiceResponse", "UserResponse", "ManufacturerResponse", "SupplierResponse", "AssetGroupResponse", "RentalKitsResponse", "VenuesResponse", "HolidaysResponse", "RateResponse", "RateGroupsResponse", "RateDetailsResponse", "RateDetailSchedulesResponse", "CashDesksResponse", "CompaniesResponse", "CashDeskShiftsResponse", "RatesResponse", "CashDeskShiftResponse", "AccountSubscriptionsResponse", "AccountRentInfoResponse", "TurnstilesResponse", "AccountsResponse", "TurnstileOpenResponse", "CheckBoxSettingsResponse", "CashDeskShiftActionResponse", "UsersInGroupResponse", "AccountTransactionsResponse", "ReportResponse", "UsersOnVenueReportResponse", "RentalKitsInUseReportResponse", "DiiaDocumentPackageResponse", "DiiaDocumentResponse", "DiiaDeeplinkResponse", "ValidateSelfRegistrationOtpResponse", "TrackDocumentResponse", "AccountInfosResponse", "UserInfoResponse", "InitiateExternalPaymentResponse", "PaymentStatusResponse", "PendingExternalPaymentResponse", "FaqResponse", "UploadImageResponse", "NewsResponse", "ConfirmAccountResponse", "FiscalReceiptResponse", "TarifficationPauseResponse", "ForceLeadOutByVenueResponse", "SalesChartResponse", "PhoneNumbersResponse", "PhoneNumbersExportResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.ErrorResponse), global::BRIRAREN.Libs.Protos.Api.ErrorResponse.Parser, new[]{ "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.InitializeUxResponse), global::BRIRAREN.Libs.Protos.Api.InitializeUxResponse.Parser, new[]{ "UserGroups", "Branches", "IsCheckboxEnabled", "CheckboxNumberOfAttempts", "GlobalSettings", "UserSettings", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.GlobalSettings), global::BRIRAREN.Libs.Protos.Api.GlobalSettings.Parser, new[]{ "BranchId", "SettingsVersion", "DefaultLanguage", "SupportedLanguages", "AllowRentForUnverifiedAccount", "EmployeeGroupId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings), global::BRIRAREN.Libs.Protos.Api.CheckboxSettings.Parser, new[]{ "WaitCahDeskIsOpenedStatus", "AccessTokenExpirationTime", "NumberOfAttempts", "AttemptsTimeOut", "EnableExtendedLogging", "ApiKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse), global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse.Parser, new[]{ "CheckboxSettings", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.AppVersionsResponse), global::BRIRAREN.Libs.Protos.Api.AppVersionsResponse.Parser, new[]{ "AppVersions", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Api.AppVersion), global::BRIRAREN.Libs.Protos.Api.AppVersion.Parser, new[]{ "ApplicationType", "Version", "BuildDate", "BuildHash" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

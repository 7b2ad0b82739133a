/*
 * Builds the protobuf schema descriptor for the admission messages once and exposes it through a
 * static property. The static constructor decodes an embedded Base64 blob into a serialized schema
 * and links it to four dependency descriptors. It also pairs each message in that schema with the
 * C# type, parser and property names that protobuf reflection uses. Reading Descriptor is what
 * starts this work, and the dependencies are initialized first because the constructor reads their
 * descriptors. The twenty registered types cover venues, holidays, rate groups, rates with their
 * details and schedules, tariffication pauses and forced lead-out by venue, and every type named
 * with a Response suffix lists Warnings and Errors as its last two properties.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Admission {

  /// <summary>Holder for reflection information generated from admission.proto</summary>
  public static partial class AdmissionReflection {
    #region Descriptor
    /// <summary>File descriptor for admission.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first read of this property runs the static constructor. The CLR runs a type
      // initializer exactly once and lets it finish before any caller continues, so every thread
      // sees the fully built descriptor and never a partial one.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below. If that constructor throws, for example
    /// because the Base64 text was changed or a dependency failed to build, the class stays
    /// unusable: every later access to Descriptor throws TypeInitializationException instead of
    /// returning null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The order of steps matters. The bytes must be decoded before the descriptor can be built,
    /// and the four dependency Descriptor properties are read as arguments, so their own type
    /// initializers run before this descriptor is put together. Those descriptors are what let
    /// references inside the encoded schema, such as the timestamp-typed fields listed for Holiday,
    /// Rate and TarifficationPause, resolve to real types.
    /// </summary>
    static AdmissionReflection() {
      // The chunks are joined into one Base64 string that holds a serialized FileDescriptorProto;
      // splitting it into chunks only keeps the lines short. Changing any chunk by hand changes
      // the decoded bytes, so decoding or descriptor building would fail the first time the class
      // is used. The blob and the type list passed below must change together, or the parsed
      // schema and the C# mapping will no longer match.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9hZG1pc3Npb24ucHJvdG8aDGNvbW1vbi5wcm90bxofZ29vZ2xlL3Byb3Rv",
            "YnVmL3RpbWVzdGFtcC5wcm90bxoVYWRtaXNzaW9uX2VudW1zLnByb3RvGhJj",
            "b21tb25fZW51bXMucHJvdG8iOwoFVmVudWUSDwoHVmVudWVJZBgBIAEoBRIM",
            "CgROYW1lGAIgASgJEhMKC0Rlc2NyaXB0aW9uGAMgASgJImwKDlZlbnVlc1Jl",
            "c3BvbnNlEhYKBlZlbnVlcxgBIAMoCzIGLlZlbnVlEiIKCFdhcm5pbmdzGGUg",
            "AygLMhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3Bv",
            "bnNlRXJyb3IihgEKB0hvbGlkYXkSEQoJSG9saWRheUlkGAEgASgFEgwKBE5h",
            "bWUYAiABKAkSLQoJQmVnaW5UaW1lGAMgASgLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcBIrCgdFbmRUaW1lGAQgASgLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcCJyChBIb2xpZGF5c1Jlc3BvbnNlEhoKCEhvbGlkYXlzGAEg",
            "AygLMgguSG9saWRheRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2Fy",
            "bmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25zZUVycm9yIi4KCVJhdGVH",
            "cm91cBITCgtSYXRlR3JvdXBJZBgBIAEoBRIMCgROYW1lGAIgASgJIngKElJh",
            "dGVHcm91cHNSZXNwb25zZRIeCgpSYXRlR3JvdXBzGAEgAygLMgouUmF0ZUdy",
            "b3VwEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVy",
            "cm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IivAUKBFJhdGUSDgoGUmF0ZUlk",
            "GAEgASgFEh8KCFJhdGVUeXBlGAIgASgOMg0uRW51bVJhdGVUeXBlEgwKBE5h",
            "bWUYAyABKAkSDQoFUHJpY2UYBCABKAESDAoEQ29kZRgFIAEoCRIQCghQcmlv",
            "cml0eRgGIAEoBRITCgtSYXRlR3JvdXBJZBgHIAEoBRIVCg1SYXRlR3JvdXBO",
            "YW1lGAggASgJEiwKCE9wZW5EYXRlGAkgASgLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcBItCglDbG9zZURhdGUYCiABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuVGltZXN0YW1wEisKDER1cmF0aW9uVHlwZRgLIAEoDjIVLkVudW1UaW1l",
            "RHVyYXRpb25UeXBlEhUKDUR1cmF0aW9uVmFsdWUYDCABKAUSKgoLU2VsbGlu",
            "Z1R5cGUYDSABKA4yFS5FbnVtU3RhcnRUcmlnZ2VyVHlwZRItCg5BY3RpdmF0",
            "aW9uVHlwZRgOIAEoDjIVLkVudW1TdGFydFRyaWdnZXJUeXBlEhkKEUlzRWxp",
            "Z2libGVGb3JTYWxlGA8gASgIEiEKGUlzRWxpZ2libGVGb3JFeHRlcm5hbFNh",
            "bGUYECABKAgSEAoISXNBY3RpdmUYESABKAgSGQoRSXNHbG9iYWxGYXZvdXJp",
            "dGUYEiABKAgSEQoJSXNEZWxldGVkGBMgASgIEiAKC1JhdGVEZXRhaWxzGBQg",
            "AygLMgsuUmF0ZURldGFpbBI2ChRTZWxsTGlmZWN5Y2xlQWN0aW9ucxgVIAMo",
            "DjIYLkVudW1TZWxsTGlmZWN5Y2xlQWN0aW9uEhcKD0Fzc2lnbmVkQXNzZXRJ",
            "ZBgWIAEoBRIZChFBc3NpZ25lZEFzc2V0TmFtZRgXIAEoCRISCgpJc1VwY29t",
            "aW5nGBggASgIImcKDFJhdGVSZXNwb25zZRITCgRSYXRlGAEgASgLMgUuUmF0",
            "ZRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJv",
            "cnMYZiADKAsyDi5SZXNwb25zZUVycm9yImkKDVJhdGVzUmVzcG9uc2USFAoF",
            "UmF0ZXMYASADKAsyBS5SYXRlEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9u",
            "c2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3Ii9wEK",
            "ClJhdGVEZXRhaWwSFAoMUmF0ZURldGFpbElkGAEgASgFEg4KBlJhdGVJZBgC",
            "IAEoBRIPCgdWZW51ZUlkGAMgASgFEhEKCVZlbnVlTmFtZRgEIAEoCRIOCgZJ",
            "c1JlbnQYBSABKAgSEwoLUmVudGFsS2l0SWQYBiABKAUSFQoNUmVudGFsS2l0",
            "TmFtZRgHIAEoCRIhCglWaXNpdFR5cGUYCCABKA4yDi5FbnVtVmlzaXRUeXBl",
            "Eg4KBkFtb3VudBgJIAEoBRIwChNSYXRlRGV0YWlsU2NoZWR1bGVzGAogAygL",
            "MhMuUmF0ZURldGFpbFNjaGVkdWxlInMKF01hbmFnZVJhdGVBY3Rpb25SZXF1",
            "ZXN0Eg4KBlJhdGVJZBgBIAEoBRI1ChNTZWxsTGlmZWN5Y2xlQWN0aW9uGAIg",
            "ASgOMhguRW51bVNlbGxMaWZlY3ljbGVBY3Rpb24SEQoJSXNFbmFibGVkGAQg",
            "ASgIInsKE1JhdGVEZXRhaWxzUmVzcG9uc2USIAoLUmF0ZURldGFpbHMYASAD",
            "KAsyCy5SYXRlRGV0YWlsEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VX",
            "YXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IiyQIKElJh",
            "dGVEZXRhaWxTY2hlZHVsZRIcChRSYXRlRGV0YWlsU2NoZWR1bGVJZBgBIAEo",
            "BRIUCgxSYXRlRGV0YWlsSWQYAiABKAUSIQoJRGF5T2ZXZWVrGAMgASgOMg4u",
            "RW51bURheU9mV2VlaxItCglTdGFydFRpbWUYBCABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEisKB0VuZFRpbWUYBSABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wEhAKCEJhc2VSYXRlGAYgASgBEjkKGk92ZXJSYXRl",
            "VGltZUR1cmF0aW9uVHlwZUlkGAcgASgOMhUuRW51bVRpbWVEdXJhdGlvblR5",
            "cGUSIQoZT3ZlclJhdGVUaW1lRHVyYXRpb25WYWx1ZRgIIAEoBRIQCghPdmVy",
            "UmF0ZRgJIAEoASKTAQobUmF0ZURldGFpbFNjaGVkdWxlc1Jlc3BvbnNlEjAK",
            "E1JhdGVEZXRhaWxTY2hlZHVsZXMYASADKAsyEy5SYXRlRGV0YWlsU2NoZWR1",
            "bGUSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJy",
            "b3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvciKnAgoSVGFyaWZmaWNhdGlvblBh",
            "dXNlEg8KB1BhdXNlSWQYASABKAUSLQoJU3RhcnRlZEF0GAIgASgLMhouZ29v",
            "Z2xlLnByb3RvYnVmLlRpbWVzdGFtcBIXCg9TdGFydGVkQnlVc2VySWQYAyAB",
            "KAUSKwoHRW5kZWRBdBgEIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3Rh",
            "bXASFQoNRW5kZWRCeVVzZXJJZBgFIAEoBRIOCgZSZWFzb24YBiABKAkSOAoU",
            "Rm9yY2VFeGl0Q29tcGxldGVkQXQYByABKAsyGi5nb29nbGUucHJvdG9idWYu",
            "VGltZXN0YW1wEhMKC0xlZE91dENvdW50GAggASgFEhUKDUhlbGRSZW50Q291",
            "bnQYCSABKAUimQEKFVRhcmlmZmljYXRpb25QYXVzZURheRIoCgREYXRlGAEg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBITCgtQYXVzZXNDb3Vu",
            "dBgCIAEoBRIVCg1QYXVzZWRTZWNvbmRzGAMgASgFEhMKC0xlZE91dENvdW50",
            "GAQgASgFEhUKDUhlbGRSZW50Q291bnQYBSABKAUimwEKGVRhcmlmZmljYXRp",
            "b25QYXVzZVJlcXVlc3QSDgoGUmVhc29uGAEgASgJEiwKCEZyb21EYXRlGAIg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIqCgZUb0RhdGUYAyAB",
            "KAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEhQKDEhpc3RvcnlDb3Vu",
            "dBgEIAEoBSK+AgoaVGFyaWZmaWNhdGlvblBhdXNlUmVzcG9uc2USKQoMQ3Vy",
            "cmVudFBhdXNlGAEgASgLMhMuVGFyaWZmaWNhdGlvblBhdXNlEiQKB0hpc3Rv",
            "cnkYAiADKAsyEy5UYXJpZmZpY2F0aW9uUGF1c2USKgoKUmVwb3J0Um93cxgD",
            "IAMoCzIWLlRhcmlmZmljYXRpb25QYXVzZURheRIaChJUb3RhbFBhdXNlZFNl",
            "Y29uZHMYBCABKAUSGAoQVG90YWxQYXVzZXNDb3VudBgFIAEoBRIpCgxSZXBv",
            "cnRQYXVzZXMYBiADKAsyEy5UYXJpZmZpY2F0aW9uUGF1c2USIgoIV2Fybmlu",
            "Z3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJyb3JzGGYgAygLMg4u",
            "UmVzcG9uc2VFcnJvciItChpGb3JjZUxlYWRPdXRCeVZlbnVlUmVxdWVzdBIP",
            "CgdWZW51ZUlkGAEgASgFIo4BChtGb3JjZUxlYWRPdXRCeVZlbnVlUmVzcG9u",
            "c2USFgoOUHJvY2Vzc2VkQ291bnQYASABKAUSEwoLRmFpbGVkQ291bnQYAiAB",
            "KAUSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJy",
            "b3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvckIbqgIYTEIuTGlicy5Qcm90b3Mu",
            "QWRtaXNzaW9uYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes, resolves type references against the dependency array
      // and attaches the CLR mapping to each message. The outer GeneratedClrTypeInfo passes null
      // for file-level enums and extensions, so none are mapped at this level. Its message entries
      // are matched by index to the messages in the encoded schema, so inserting or reordering an
      // entry would bind a schema message to the wrong C# type. Inside each entry, property names
      // map by position to the message's fields in declaration order. For Rate, entry 0 is RateId
      // and entry 3 is Price, so reflection reaches the fourth declared field through the Price
      // property. The four trailing nulls in each entry mean that message has no oneofs, nested
      // enums, extensions or nested message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Admission.AdmissionEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonEnumsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.Venue), global::BRIRAREN.Libs.Protos.Admission.Venue.Parser, new[]{ "VenueId", "Name", "Description" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.VenuesResponse), global::BRIRAREN.Libs.Protos.Admission.VenuesResponse.Parser, new[]{ "Venues", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.Holiday), global::BRIRAREN.Libs.Protos.Admission.Holiday.Parser, new[]{ "HolidayId", "Name", "BeginTime", "EndTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.HolidaysResponse), global::BRIRAREN.Libs.Protos.Admission.HolidaysResponse.Parser, new[]{ "Holidays", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateGroup), global::BRIRAREN.Libs.Protos.Admission.RateGroup.Parser, new[]{ "RateGroupId", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateGroupsResponse), global::BRIRAREN.Libs.Protos.Admission.RateGroupsResponse.Parser, new[]{ "RateGroups", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.Rate), global::BRIRAREN.Libs.Protos.Admission.Rate.Parser, new[]{ "RateId", "RateType", "Name", "Price", "Code", "Priority", "RateGroupId", "RateGroupName", "OpenDate", "CloseDate", "DurationType", "DurationValue", "SellingType", "ActivationType", "IsEligibleForSale", "IsEligibleForExternalSale", "IsActive", "IsGlobalFavourite", "IsDeleted", "RateDetails", "SellLifecycleActions", "AssignedAssetId", "AssignedAssetName", "IsUpcoming" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateResponse), global::BRIRAREN.Libs.Protos.Admission.RateResponse.Parser, new[]{ "Rate", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RatesResponse), global::BRIRAREN.Libs.Protos.Admission.RatesResponse.Parser, new[]{ "Rates", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateDetail), global::BRIRAREN.Libs.Protos.Admission.RateDetail.Parser, new[]{ "RateDetailId", "RateId", "VenueId", "VenueName", "IsRent", "RentalKitId", "RentalKitName", "VisitType", "Amount", "RateDetailSchedules" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.ManageRateActionRequest), global::BRIRAREN.Libs.Protos.Admission.ManageRateActionRequest.Parser, new[]{ "RateId", "SellLifecycleAction", "IsEnabled" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateDetailsResponse), global::BRIRAREN.Libs.Protos.Admission.RateDetailsResponse.Parser, new[]{ "RateDetails", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateDetailSchedule), global::BRIRAREN.Libs.Protos.Admission.RateDetailSchedule.Parser, new[]{ "RateDetailScheduleId", "RateDetailId", "DayOfWeek", "StartTime", "EndTime", "BaseRate", "OverRateTimeDurationTypeId", "OverRateTimeDurationValue", "OverRate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.RateDetailSchedulesResponse), global::BRIRAREN.Libs.Protos.Admission.RateDetailSchedulesResponse.Parser, new[]{ "RateDetailSchedules", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.TarifficationPause), global::BRIRAREN.Libs.Protos.Admission.TarifficationPause.Parser, new[]{ "PauseId", "StartedAt", "StartedByUserId", "EndedAt", "EndedByUserId", "Reason", "ForceExitCompletedAt", "LedOutCount", "HeldRentCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay), global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay.Parser, new[]{ "Date", "PausesCount", "PausedSeconds", "LedOutCount", "HeldRentCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseRequest), global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseRequest.Parser, new[]{ "Reason", "FromDate", "ToDate", "HistoryCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseResponse), global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseResponse.Parser, new[]{ "CurrentPause", "History", "ReportRows", "TotalPausedSeconds", "TotalPausesCount", "ReportPauses", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.ForceLeadOutByVenueRequest), global::BRIRAREN.Libs.Protos.Admission.ForceLeadOutByVenueRequest.Parser, new[]{ "VenueId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Admission.ForceLeadOutByVenueResponse), global::BRIRAREN.Libs.Protos.Admission.ForceLeadOutByVenueResponse.Parser, new[]{ "ProcessedCount", "FailedCount", "Warnings", "Errors" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Reports {

/// <summary>Holder for reflection information generated from report.proto</summary>
public static class ReportReflection {

  #region Descriptor
  /// <summary>File descriptor for report.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the field filled by the static constructor. If that constructor threw, every read
    // here throws TypeInitializationException instead of returning null.
    get { return descriptor; }
  }
  /// <summary>
  /// Only the static constructor assigns this field, exactly once, so after type initialization it
  /// holds the same shared descriptor for all callers.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The CLR runs this once per application domain and makes other threads wait until it finishes,
  /// so no extra locking is needed. Any failure here, such as bad base64 or a descriptor that does
  /// not match the CLR types below, makes the whole class unusable for the rest of the process.
  /// </summary>
  static ReportReflection() {
    // The chunks are joined in order and decoded into the serialized descriptor bytes.
    // Convert.FromBase64String throws FormatException if the joined text is not valid base64.
    // Editing any chunk changes the schema bytes, which then have to agree again with the
    // dependency list and the type table passed below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CgxyZXBvcnQucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJv",
          "dG8aDGNvbW1vbi5wcm90byLGAQoNUmVwb3J0UmVxdWVzdBItCglTdGFydERh",
          "dGUYASABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEhsKE1N0YXJ0",
          "VGltZXpvbmVPZmZzZXQYAiABKAUSKwoHRW5kRGF0ZRgDIAEoCzIaLmdvb2ds",
          "ZS5wcm90b2J1Zi5UaW1lc3RhbXASGQoRRW5kVGltZXpvbmVPZmZzZXQYBCAB",
          "KAUSIQoLUGFnZVJlcXVlc3QYZCABKAsyDC5QYWdlUmVxdWVzdCJkCg5SZXBv",
          "cnRSZXNwb25zZRIOCgZSZXBvcnQYASABKAkSIgoIV2FybmluZ3MYZSADKAsy",
          "EC5SZXNwb25zZVdhcm5pbmcSHgoGRXJyb3JzGGYgAygLMg4uUmVzcG9uc2VF",
          "cnJvciK6AQoRVXNlck9uVmVudWVSZXBvcnQSIwobQWNjb3VudFN1YnNjcmlw",
          "dGlvbkRldGFpbElkGAEgASgFEh0KFUFjY291bnRTdWJzY3JpcHRpb25JZBgC",
          "IAEoBRIRCglBY2NvdW50SWQYAyABKAUSEwoLQWNjb3VudE5hbWUYBCABKAkS",
          "FAoMUmF0ZURldGFpbElkGAUgASgFEhAKCFJhdGVOYW1lGAYgASgJEhEKCVZl",
          "bnVlTmFtZRgHIAEoCSJWChVSZW50YWxLaXRzSW5Vc2VSZXBvcnQSEQoJQWNj",
          "b3VudElkGAEgASgFEhMKC0FjY291bnROYW1lGAIgASgJEhUKDVJlbnRhbEtp",
          "dE5hbWUYBSABKAkitQEKGlVzZXJzT25WZW51ZVJlcG9ydFJlc3BvbnNlEi4K",
          "ElVzZXJPblZlbnVlUmVwb3J0cxgBIAMoCzISLlVzZXJPblZlbnVlUmVwb3J0",
          "EiMKDFBhZ2VSZXNwb25zZRhkIAEoCzINLlBhZ2VSZXNwb25zZRIiCghXYXJu",
          "aW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsy",
          "Di5SZXNwb25zZUVycm9yIsABCh1SZW50YWxLaXRzSW5Vc2VSZXBvcnRSZXNw",
          "b25zZRI2ChZSZW50YWxLaXRzSW5Vc2VSZXBvcnRzGAEgAygLMhYuUmVudGFs",
          "S2l0c0luVXNlUmVwb3J0EiMKDFBhZ2VSZXNwb25zZRhkIAEoCzINLlBhZ2VS",
          "ZXNwb25zZRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIe",
          "CgZFcnJvcnMYZiADKAsyDi5SZXNwb25zZUVycm9yIrEBChFTYWxlc0NoYXJ0",
          "UmVxdWVzdBIoCgRGcm9tGAEgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVz",
          "dGFtcBImCgJUbxgCIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAS",
          "JQoGQnVja2V0GAMgASgOMhUuRW51bVNhbGVzQ2hhcnRCdWNrZXQSEAoIVGlt",
          "ZVpvbmUYBCABKAkSEQoJTGl2ZVRva2VuGAUgASgJImEKD1NhbGVzQ2hhcnRQ",
          "b2ludBIvCgtCdWNrZXRTdGFydBgBIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5U",
          "aW1lc3RhbXASDgoGQW1vdW50GAIgASgBEg0KBUNvdW50GAMgASgFIngKEFNh",
          "bGVzQ2hhcnRTZXJpZXMSCwoDS2V5GAEgASgJEgwKBE5hbWUYAiABKAkSEwoL",
          "VG90YWxBbW91bnQYAyABKAESEgoKVG90YWxDb3VudBgEIAEoBRIgCgZQb2lu",
          "dHMYBSADKAsyEC5TYWxlc0NoYXJ0UG9pbnQi0QIKElNhbGVzQ2hhcnRSZXNw",
          "b25zZRIhCgZTZXJpZXMYASADKAsyES5TYWxlc0NoYXJ0U2VyaWVzEiIKB1N1",
          "bW1hcnkYAiABKAsyES5TYWxlc0NoYXJ0U2VyaWVzEi8KC1BlcmlvZFN0YXJ0",
          "GAMgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIQCghUaW1lWm9u",
          "ZRgEIAEoCRIlCgZCdWNrZXQYBSABKA4yFS5FbnVtU2FsZXNDaGFydEJ1Y2tl",
          "dBITCgtBc09mRXZlbnRJZBgGIAEoAxIxCg1TZXJ2ZXJUaW1lVXRjGAcgASgL",
          "MhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIiCghXYXJuaW5ncxhlIAMo",
          "CzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25z",
          "ZUVycm9yIpIBChNQaG9uZU51bWJlcnNSZXF1ZXN0EiwKCEZyb21EYXRlGAEg",
          "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIqCgZUb0RhdGUYAiAB",
          "KAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEiEKC1BhZ2VSZXF1ZXN0",
          "GGQgASgLMgwuUGFnZVJlcXVlc3QiqgEKEFBob25lTnVtYmVyRW50cnkSEwoL",
          "UGhvbmVOdW1iZXIYASABKAkSEAoITGFzdE5hbWUYAiABKAkSEQoJRmlyc3RO",
          "YW1lGAMgASgJEi0KCUxhc3RWaXNpdBgEIAEoCzIaLmdvb2dsZS5wcm90b2J1",
          "Zi5UaW1lc3RhbXASLQoJQWRkZWRUaW1lGAUgASgLMhouZ29vZ2xlLnByb3Rv",
          "YnVmLlRpbWVzdGFtcCKoAQoUUGhvbmVOdW1iZXJzUmVzcG9uc2USJwoMUGhv",
          "bmVOdW1iZXJzGAEgAygLMhEuUGhvbmVOdW1iZXJFbnRyeRIjCgxQYWdlUmVz",
          "cG9uc2UYAiABKAsyDS5QYWdlUmVzcG9uc2USIgoIV2FybmluZ3MYZSADKAsy",
          "EC5SZXNwb25zZVdhcm5pbmcSHgoGRXJyb3JzGGYgAygLMg4uUmVzcG9uc2VF",
          "cnJvciKVAQoaUGhvbmVOdW1iZXJzRXhwb3J0UmVzcG9uc2USEAoIRmlsZU5h",
          "bWUYASABKAkSDwoHQ29udGVudBgCIAEoDBIQCghSb3dDb3VudBgDIAEoBRIi",
          "CghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMY",
          "ZiADKAsyDi5SZXNwb25zZUVycm9yKqQCChRFbnVtU2FsZXNDaGFydEJ1Y2tl",
          "dBIiCh5FbnVtU2FsZXNDaGFydEJ1Y2tldF9VbmRlZmluZWQQABIdChlFbnVt",
          "U2FsZXNDaGFydEJ1Y2tldF9Ib3VyEAESHAoYRW51bVNhbGVzQ2hhcnRCdWNr",
          "ZXRfRGF5EAISHQoZRW51bVNhbGVzQ2hhcnRCdWNrZXRfV2VlaxADEh4KGkVu",
          "dW1TYWxlc0NoYXJ0QnVja2V0X01vbnRoEAQSIgoeRW51bVNhbGVzQ2hhcnRC",
          "dWNrZXRfTWludXRlc181EAUSIwofRW51bVNhbGVzQ2hhcnRCdWNrZXRfTWlu",
          "dXRlc18xNRAGEiMKH0VudW1TYWxlc0NoYXJ0QnVja2V0X01pbnV0ZXNfMzAQ",
          "B0IZqgIWTEIuTGlicy5Qcm90b3MuUmVwb3J0c2IGcHJvdG8z"));
    // Reading the Timestamp and Common descriptors here triggers their own static initialization
    // first, so both are ready before this file's types are resolved against them. The
    // GeneratedClrTypeInfo tree has three parts. First comes the array of top-level enums, holding
    // EnumSalesChartBucket. Next is null, meaning no file-level extensions. Last is one entry per
    // message, matched by position against the messages in the descriptor bytes, so entries must
    // keep that order. Within each entry, the string array names the C# properties in field order.
    // For example, ReportRequest lists five names, so its fifth field is exposed through the
    // PageRequest property. The four trailing nulls in each entry mean that message declares no
    // oneofs, nested enums, extensions or nested messages. Each Parser is what the runtime uses to
    // build that message from bytes when it meets the type through reflection, for example as a
    // field value inside another message.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.Protos.Reports.EnumSalesChartBucket), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.ReportRequest), global::BRIRAREN.Libs.Protos.Reports.ReportRequest.Parser, new[]{ "StartDate", "StartTimezoneOffset", "EndDate", "EndTimezoneOffset", "PageRequest" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.ReportResponse), global::BRIRAREN.Libs.Protos.Reports.ReportResponse.Parser, new[]{ "Report", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.UserOnVenueReport), global::BRIRAREN.Libs.Protos.Reports.UserOnVenueReport.Parser, new[]{ "AccountSubscriptionDetailId", "AccountSubscriptionId", "AccountId", "AccountName", "RateDetailId", "RateName", "VenueName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReport), global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReport.Parser, new[]{ "AccountId", "AccountName", "RentalKitName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse), global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse.Parser, new[]{ "UserOnVenueReports", "PageResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse), global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse.Parser, new[]{ "RentalKitsInUseReports", "PageResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest), global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest.Parser, new[]{ "From", "To", "Bucket", "TimeZone", "LiveToken" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.SalesChartPoint), global::BRIRAREN.Libs.Protos.Reports.SalesChartPoint.Parser, new[]{ "BucketStart", "Amount", "Count" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.SalesChartSeries), global::BRIRAREN.Libs.Protos.Reports.SalesChartSeries.Parser, new[]{ "Key", "Name", "TotalAmount", "TotalCount", "Points" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse), global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse.Parser, new[]{ "Series", "Summary", "PeriodStart", "TimeZone", "Bucket", "AsOfEventId", "ServerTimeUtc", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest), global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest.Parser, new[]{ "FromDate", "ToDate", "PageRequest" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.PhoneNumberEntry), global::BRIRAREN.Libs.Protos.Reports.PhoneNumberEntry.Parser, new[]{ "PhoneNumber", "LastName", "FirstName", "LastVisit", "AddedTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse), global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse.Parser, new[]{ "PhoneNumbers", "PageResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse), global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse.Parser, new[]{ "FileName", "Content", "RowCount", "Warnings", "Errors" }, null, null, null, null)
          }));
  }
  #endregion

}

}
#endregion Designer generated code

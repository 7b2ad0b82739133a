/*
 * Builds, once per process, the protobuf file descriptor for the book-keeping schema, which the
 * message classes' Descriptor properties index into. The static constructor decodes a base64 text
 * into serialized descriptor bytes and links them against the descriptors of the four schema files
 * this one depends on. It also registers each message's CLR type, parser and property names, which
 * the runtime uses for reflection and JSON formatting. The order of that type list is a contract
 * with code such as Supplier.Descriptor, which reads MessageTypes[0], and
 * SupplierResponse.Descriptor, which reads MessageTypes[1].
 */
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.BookKeeping {

  /// <summary>Holder for reflection information generated from book_keeping.proto</summary>
  public static class BookKeepingReflection {
    #region Descriptor
    /// <summary>File descriptor for book_keeping.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before this getter's first use, so the descriptor is fully
      // built before it is returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, in the static constructor; nothing else writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once before the class is first used. The dependency descriptors it
    /// reads run their own static constructors first. An exception here surfaces as
    /// TypeInitializationException and leaves the class unusable for the rest of the process.
    /// </summary>
    static BookKeepingReflection() {
      // The concatenated chunks form one base64 text that must stay in order and unaltered.
      // FromBase64String throws on malformed input, and altered content yields a different
      // descriptor from the one the message classes expect.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJib29rX2tlZXBpbmcucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3Rh",
            "bXAucHJvdG8aEmNvbW1vbl9lbnVtcy5wcm90bxoMY29tbW9uLnByb3RvGhhi",
            "b29rX2tlZXBpbmdfZW51bXMucHJvdG8iPgoIU3VwcGxpZXISEgoKU3VwcGxp",
            "ZXJJZBgBIAEoBRIMCgROYW1lGAIgASgJEhAKCEJyYW5jaElkGAMgASgFInMK",
            "EFN1cHBsaWVyUmVzcG9uc2USGwoIU3VwcGxpZXIYASABKAsyCS5TdXBwbGll",
            "chIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJv",
            "cnMYZiADKAsyDi5SZXNwb25zZUVycm9yIp8BCghHcmRFbnRyeRIPCgdBc3Nl",
            "dElkGAEgASgFEhAKCFF1YW50aXR5GAIgASgBEhMKC0Nvc3RQZXJVbml0GAMg",
            "ASgBEg8KB1ZhdFJhdGUYBCABKAESFAoMRGVsaXZlcnlDb3N0GAUgASgBEhUK",
            "DVNlcmlhbE51bWJlcnMYBiADKAkSHQoVR2VuZXJhdGVTZXJpYWxOdW1iZXJz",
            "GAcgASgIItQDChRHb29kc1JlY2VpcHREb2N1bWVudBIeChZHb29kc1JlY2Vp",
            "cHREb2N1bWVudElkGAEgASgFEjIKD1RyYW5zYWN0aW9uVHlwZRgDIAEoDjIZ",
            "LkVudW1Bc3NldFRyYW5zYWN0aW9uVHlwZRITCgtXYXJlaG91c2VJZBgEIAEo",
            "BRIZChFTb3VyY2VXYXJlaG91c2VJZBgFIAEoBRIeChZFeHRlcm5hbERvY3Vt",
            "ZW50TnVtYmVyGAYgASgJEhIKClN1cHBsaWVySWQYByABKAUSHQoKR3JkRW50",
            "cmllcxgIIAMoCzIJLkdyZEVudHJ5Eg0KBU5vdGVzGAkgASgJEhoKEkRlbGl2",
            "ZXJ5Tm90ZU51bWJlchgKIAEoCRIzCg9UcmFuc2FjdGlvbkRhdGUYCyABKAsy",
            "Gi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEjAKDERlbGl2ZXJ5RGF0ZRgM",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASMAoMRG9jdW1lbnRE",
            "YXRlGA0gASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIhCgtHcmRT",
            "ZXR0aW5ncxgPIAEoCzIMLkdyZFNldHRpbmdzIoICCgtHcmRTZXR0aW5ncxIS",
            "CgpDdXJyZW5jeUlkGAIgASgFEhQKDEV4Y2hhbmdlUmF0ZRgDIAEoARIdCgdW",
            "YXRUeXBlGAQgASgOMgwuRW51bVZhdFR5cGUSDwoHVmF0UmF0ZRgFIAEoARJD",
            "ChpEZWxpdmVyeUNvc3RBbGxvY2F0aW9uVHlwZRgGIAEoDjIfLkVudW1EZWxp",
            "dmVyeUNvc3RBbGxvY2F0aW9uVHlwZRIUCgxEZWxpdmVyeUNvc3QYByABKAES",
            "JQoPRGVsaXZlcnlWYXRUeXBlGAggASgOMgwuRW51bVZhdFR5cGUSFwoPRGVs",
            "aXZlcnlWYXRSYXRlGAkgASgBIuwCCgdDb21wYW55EhEKCUNvbXBhbnlJZBgB",
            "IAEoBRIMCgROYW1lGAIgASgJEhYKDlJlZ2lzdHJhdGlvbklkGAMgASgJEhAK",
            "CFNob3BOYW1lGAQgASgJEhMKC1Nob3BBZGRyZXNzGAUgASgJEg0KBVRheElk",
            "GAYgASgJEhkKEUlzQ2hlY2tib3hFbmFibGVkGAcgASgIEhcKD1NlbmlvckNh",
            "c2hpZXJJZBgIIAEoBRIYChBTZW5pb3JDYXNoaWVyUGluGAkgASgJEhgKEENo",
            "ZWNrQm94R29vZENvZGUYCiABKAkSGAoQQ2hlY2tCb3hHb29kTmFtZRgLIAEo",
            "CRI5ChVQb3NCYW5rSW1wbGVtZW50YXRpb24YDCABKA4yGi5FbnVtUG9zQmFu",
            "a0ltcGxlbWVudGF0aW9uEhwKFFByaXZhdEJhbmtNZXJjaGFudElkGA0gASgJ",
            "EhcKD0FCYW5rTWVyY2hhbnRJZBgOIAEoCSJ0ChFDb21wYW5pZXNSZXNwb25z",
            "ZRIbCglDb21wYW5pZXMYASADKAsyCC5Db21wYW55EiIKCFdhcm5pbmdzGGUg",
            "AygLMhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3Bv",
            "bnNlRXJyb3JCHaoCGkxCLkxpYnMuUHJvdG9zLkJvb2tLZWVwaW5nYgZwcm90",
            "bzM="));
      // The dependency array supplies the timestamp, common-enum, common and book-keeping-enum
      // descriptors, which must correspond to the files the serialized descriptor imports. The
      // outer entry passes null for file-level enums and extensions, then lists one entry per
      // message in declaration order. Each entry pairs a CLR type and parser with its property
      // names in field order, and its trailing nulls mean no oneofs, nested enums, extensions or
      // nested messages. Supplier sits at index 0 and SupplierResponse at index 1, the indexes
      // their Descriptor properties read.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.BookKeeping.BookKeepingEnumsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.Supplier), global::BRIRAREN.Libs.Protos.BookKeeping.Supplier.Parser, new[]{ "SupplierId", "Name", "BranchId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.SupplierResponse), global::BRIRAREN.Libs.Protos.BookKeeping.SupplierResponse.Parser, new[]{ "Supplier", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry), global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry.Parser, new[]{ "AssetId", "Quantity", "CostPerUnit", "VatRate", "DeliveryCost", "SerialNumbers", "GenerateSerialNumbers" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.GoodsReceiptDocument), global::BRIRAREN.Libs.Protos.BookKeeping.GoodsReceiptDocument.Parser, new[]{ "GoodsReceiptDocumentId", "TransactionType", "WarehouseId", "SourceWarehouseId", "ExternalDocumentNumber", "SupplierId", "GrdEntries", "Notes", "DeliveryNoteNumber", "TransactionDate", "DeliveryDate", "DocumentDate", "GrdSettings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings), global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings.Parser, new[]{ "CurrencyId", "ExchangeRate", "VatType", "VatRate", "DeliveryCostAllocationType", "DeliveryCost", "DeliveryVatType", "DeliveryVatRate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.Company), global::BRIRAREN.Libs.Protos.BookKeeping.Company.Parser, new[]{ "CompanyId", "Name", "RegistrationId", "ShopName", "ShopAddress", "TaxId", "IsCheckboxEnabled", "SeniorCashierId", "SeniorCashierPin", "CheckBoxGoodCode", "CheckBoxGoodName", "PosBankImplementation", "PrivatBankMerchantId", "ABankMerchantId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CompaniesResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CompaniesResponse.Parser, new[]{ "Companies", "Warnings", "Errors" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

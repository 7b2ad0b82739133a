#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.BookKeeping {

  /// <summary>Holder for reflection information generated from cash_desk.proto</summary>
  public static class CashDeskReflection {
    #region Descriptor
    /// <summary>File descriptor for cash_desk.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The first access to this getter runs the static constructor before the return executes, so
      // a successful read yields the fully linked descriptor rather than null. If construction
      // failed, this read and every later one throw TypeInitializationException wrapping the
      // original error, such as a FormatException from bad base64, instead of returning an empty
      // value.
      get { return descriptor; }
    }
    /// <summary>
    /// Backing store written in one place only, the static constructor, and never reassigned
    /// afterward. The runtime finishes type initialization before any other thread can read it, so
    /// all threads share the same descriptor instance without a lock or volatile access.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// The runtime runs this constructor at most once, on first use of the class, and makes other
    /// threads wait until it returns. The steps depend on each other in order: the bytes must be
    /// decoded before the descriptor can be built. Reading the dependency descriptors while
    /// building runs their own type initialization first. An exception thrown here leaves the class
    /// unusable for as long as it stays loaded.
    /// </summary>
    static CashDeskReflection() {
      // string.Concat joins the literal chunks into one base64 text, and Convert.FromBase64String
      // turns it into the bytes of a serialized FileDescriptorProto, which records the file's
      // messages, fields, field types and imports. A character dropped or changed in any chunk
      // makes FromBase64String throw FormatException, or produces bytes that fail to parse or link
      // in the next step. The bytes and the type table below describe the same schema, so changing
      // one without the other breaks the property-to-field mapping.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9jYXNoX2Rlc2sucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90aW1lc3RhbXAu",
            "cHJvdG8aDGNvbW1vbi5wcm90bxoYYm9va19rZWVwaW5nX2VudW1zLnByb3Rv",
            "GhJjb21tb25fZW51bXMucHJvdG8i0QEKCENhc2hEZXNrEhIKCkNhc2hEZXNr",
            "SWQYASABKAUSDAoETmFtZRgCIAEoCRIRCglEZXZpY2VLZXkYAyABKAkSEgoK",
            "TGljZW5zZUtleRgEIAEoCRIRCglDb21wYW55SWQYBSABKAUSEwoLQ29tcGFu",
            "eU5hbWUYBiABKAkSLQoPUGF5bWVudFByb3ZpZGVyGAcgASgOMhQuRW51bVBh",
            "eW1lbnRQcm92aWRlchIRCglJc0FsbG93ZWQYCCABKAgSEgoKSXNBcmNoaXZl",
            "ZBgJIAEoCCI6ChdSZWdpc3RlckNhc2hEZXNrUmVxdWVzdBIRCglEZXZpY2VL",
            "ZXkYAyABKAkSDAoETmFtZRgEIAEoCSJ1ChFDYXNoRGVza3NSZXNwb25zZRIc",
            "CglDYXNoRGVza3MYASADKAsyCS5DYXNoRGVzaxIiCghXYXJuaW5ncxhlIAMo",
            "CzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25z",
            "ZUVycm9yIuACCg1DYXNoRGVza1NoaWZ0EhcKD0Nhc2hEZXNrU2hpZnRJZBgB",
            "IAEoBRISCgpDYXNoRGVza0lkGAIgASgFEhQKDENhc2hEZXNrTmFtZRgDIAEo",
            "CRIQCghVc2VyTmFtZRgEIAEoCRIbChNDYXNoRGVza1NoaWZ0UmVwb3J0GAUg",
            "ASgJEhMKC0Nhc2hCYWxhbmNlGAYgASgBEhMKC0NhcmRCYWxhbmNlGAcgASgB",
            "EhQKDFRvdGFsQmFsYW5jZRgIIAEoARIXCg9DaGVja2JveEJhbGFuY2UYCSAB",
            "KAESEAoISXNDbG9zZWQYCiABKAgSLAoIT3BlblRpbWUYCyABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wEi0KCUNsb3NlVGltZRgMIAEoCzIaLmdv",
            "b2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASFQoNQ2xvc2VVc2VyTmFtZRgNIAEo",
            "CSK6AQoYR2V0Q2FzaERlc2tTaGlmdHNSZXF1ZXN0EhIKCkNhc2hEZXNrSWQY",
            "ASABKAUSKAoERnJvbRgCIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3Rh",
            "bXASJgoCVG8YAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEhUK",
            "DUluY2x1ZGVDbG9zZWQYBCABKAgSIQoLUGFnZVJlcXVlc3QYZCABKAsyDC5Q",
            "YWdlUmVxdWVzdCKsAQoWQ2FzaERlc2tTaGlmdHNSZXNwb25zZRIrCgpEYXRl",
            "R3JvdXBzGAEgAygLMhcuQ2FzaERlc2tTaGlmdERhdGVHcm91cBIhCgpQYWdp",
            "bmF0aW9uGG8gASgLMg0uUGFnZVJlc3BvbnNlEiIKCFdhcm5pbmdzGGUgAygL",
            "MhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNl",
            "RXJyb3IiggEKFUNhc2hEZXNrU2hpZnRSZXNwb25zZRIlCg1DYXNoRGVza1No",
            "aWZ0GAEgASgLMg4uQ2FzaERlc2tTaGlmdBIiCghXYXJuaW5ncxhlIAMoCzIQ",
            "LlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25zZUVy",
            "cm9yIm4KFkNhc2hEZXNrU2hpZnREYXRlR3JvdXASLAoIT3BlblRpbWUYASAB",
            "KAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEiYKDkNhc2hEZXNrU2hp",
            "ZnRzGAIgAygLMg4uQ2FzaERlc2tTaGlmdCJaChhPcGVuQ2FzaERlc2tTaGlm",
            "dFJlcXVlc3QSEgoKQ2FzaERlc2tJZBgBIAEoBRIXCg9DYXNoRGVza1NoaWZ0",
            "SWQYAiABKAUSEQoJQ2FoaWVyUGluGAMgASgJIkgKGUNsb3NlQ2FzaERlc2tT",
            "aGlmdFJlcXVlc3QSEgoKQ2FzaERlc2tJZBgBIAEoBRIXCg9DYXNoRGVza1No",
            "aWZ0SWQYAiABKAUi8QIKD0Nhc2hEZXNrUmVjZWlwdBIZChFDYXNoRGVza1Jl",
            "Y2VpcHRJZBgBIAEoBRISCgpDYXNoRGVza0lkGAIgASgFEhcKD0Nhc2hEZXNr",
            "U2hpZnRJZBgDIAEoBRIdChVDYXNoRGVza1RyYW5zYWN0aW9uSWQYBCABKAUS",
            "EQoJQWNjb3VudElkGAUgASgFEhIKCkV4dGVybmFsSWQYBiABKAkSLgoORXh0",
            "ZXJuYWxTdGF0dXMYByABKA4yFi5FbnVtUmVjZWlwdFN0YXR1c1R5cGUSNwoS",
            "UmVjZWlwdFBheW1lbnRJbmZvGAggASgLMhsuQ2FzaERlc2tSZWNlaXB0UGF5",
            "bWVudEluZm8SKwoJQ2FydEl0ZW1zGAkgAygLMhguQ2FzaERlc2tSZWNlaXB0",
            "Q2FydEl0ZW0SOgoQQWR2YW5jZWRTZXR0aW5ncxgKIAEoCzIgLkNhc2hEZXNr",
            "UmVjZWlwdEFkdmFuY2VkU2V0dGluZ3MiqgEKGkNhc2hEZXNrUmVjZWlwdFBh",
            "eW1lbnRJbmZvEg4KBkFtb3VudBgBIAEoARIlCgtQYXltZW50VHlwZRgCIAEo",
            "DjIQLkVudW1QYXltZW50VHlwZRJAChNCYW5rVHJhbnNhY3Rpb25JbmZvGAMg",
            "ASgLMiMuQ2FzaERlc2tSZWNlaXB0QmFua1RyYW5zYWN0aW9uSW5mbxITCgtE",
            "ZXNjcmlwdGlvbhgEIAEoCSKBAQoiQ2FzaERlc2tSZWNlaXB0QmFua1RyYW5z",
            "YWN0aW9uSW5mbxIVCg1UcmFuc2FjdGlvbklkGAEgASgJEg8KB01lc3NhZ2UY",
            "AiABKAkSMwoPVHJhbnNhY3Rpb25UaW1lGAMgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcCLBAQoXQ2FzaERlc2tSZWNlaXB0Q2FydEl0ZW0SDgoG",
            "UmF0ZUlkGAEgASgFEhAKCFF1YW50aXR5GAIgASgFEg0KBVByaWNlGAMgASgB",
            "EjUKD1RyYW5zYWN0aW9uVHlwZRgEIAEoDjIcLkVudW1DYXNoRGVza1RyYW5z",
            "YWN0aW9uVHlwZRI+ChJBdHRhY2hlZEFjdGlvbkRhdGEYBSABKAsyIi5DYXNo",
            "RGVza1JlY2VpcHRBdHRhY2hlZEFjdGlvbkRhdGEiwwEKF0V4dGVybmFsUGF5",
            "bWVudENhcnRJdGVtEhEKCVByb2R1Y3RJZBgBIAEoBRIQCghRdWFudGl0eRgC",
            "IAEoARINCgVQcmljZRgDIAEoARIWCg5EaXNjb3VudEFtb3VudBgEIAEoARI1",
            "Cg9UcmFuc2FjdGlvblR5cGUYBSABKA4yHC5FbnVtQ2FzaERlc2tUcmFuc2Fj",
            "dGlvblR5cGUSJQoLUHJvZHVjdFR5cGUYBiABKA4yEC5FbnVtUHJvZHVjdFR5",
            "cGUirwMKD0V4dGVybmFsUGF5bWVudBIZChFFeHRlcm5hbFBheW1lbnRJZBgB",
            "IAEoBRIRCglBY2NvdW50SWQYAiABKAUSDgoGQW1vdW50GAMgASgBEhUKDUJh",
            "bGFuY2VBbW91bnQYBCABKAESEwoLQm9udXNBbW91bnQYBSABKAESLQoPUGF5",
            "bWVudFByb3ZpZGVyGAYgASgOMhQuRW51bVBheW1lbnRQcm92aWRlchIpCg1Q",
            "YXltZW50U3RhdHVzGAcgASgOMhIuRW51bVBheW1lbnRTdGF0dXMSMgoOSW5p",
            "dGlhdGlvblRpbWUYCCABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1w",
            "EjEKDUV4ZWN1dGlvblRpbWUYCSABKAsyGi5nb29nbGUucHJvdG9idWYuVGlt",
            "ZXN0YW1wEjoKGEV4dGVybmFsUGF5bWVudENhcnRJdGVtcxgKIAMoCzIYLkV4",
            "dGVybmFsUGF5bWVudENhcnRJdGVtEjUKE0Zpc2NhbGl6YXRpb25TdGF0dXMY",
            "CyABKA4yGC5FbnVtRmlzY2FsaXphdGlvblN0YXR1cyJLCiFDYXNoRGVza1Jl",
            "Y2VpcHRBdHRhY2hlZEFjdGlvbkRhdGESEgoKSWRlbnRpZmllchgBIAEoCRIS",
            "CgpFbXBsb3llZUlkGAIgASgFIjkKH0Nhc2hEZXNrUmVjZWlwdEFkdmFuY2Vk",
            "U2V0dGluZ3MSFgoOT3ZlcnJpZGVVc2VySWQYASABKAUiSwoeUmVnaXN0ZXJD",
            "YXNoRGVza1JlY2VpcHRSZXF1ZXN0EikKD0Nhc2hEZXNrUmVjZWlwdBgBIAEo",
            "CzIQLkNhc2hEZXNrUmVjZWlwdCJ4ChdDYXNoRGVza1JlY2VpcHRSZXNwb25z",
            "ZRIZChFDYXNoRGVza1JlY2VpcHRJZBgBIAEoBRIiCghXYXJuaW5ncxhlIAMo",
            "CzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25z",
            "ZUVycm9yIp8BChBDYXNoSW5PdXRSZXF1ZXN0EhIKCkNhc2hEZXNrSWQYASAB",
            "KAUSFwoPQ2FzaERlc2tTaGlmdElkGAIgASgFEg4KBkFtb3VudBgDIAEoARI6",
            "ChBBZHZhbmNlZFNldHRpbmdzGAQgASgLMiAuQ2FzaERlc2tSZWNlaXB0QWR2",
            "YW5jZWRTZXR0aW5ncxISCgpFeHRlcm5hbElkGAUgASgJItECChtDYXNoRGVz",
            "a1NoaWZ0QWN0aW9uUmVzcG9uc2USEAoIQWN0aW9uSWQYASABKAUSMAoKQWN0",
            "aW9uVHlwZRgCIAEoDjIcLkVudW1DYXNoRGVza1NoaWZ0QWN0aW9uVHlwZRI4",
            "CgxBY3Rpb25TdGF0dXMYAyABKA4yIi5FbnVtQ2FzaERlc2tTaGlmdEFjdGlv",
            "blN0YXR1c1R5cGUSKQoPUHJlcGFyZWRSZWNlaXB0GAQgASgLMhAuUHJlcGFy",
            "ZWRSZWNlaXB0EhIKCkV4dGVybmFsSWQYBSABKAkSMQoTUG9zVGVybWluYWxT",
            "ZXR0aW5ncxgGIAEoCzIULlBvc1Rlcm1pbmFsU2V0dGluZ3MSIgoIV2Fybmlu",
            "Z3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJyb3JzGGYgAygLMg4u",
            "UmVzcG9uc2VFcnJvciJkChNQb3NUZXJtaW5hbFNldHRpbmdzEjkKFVBvc0Jh",
            "bmtJbXBsZW1lbnRhdGlvbhgBIAEoDjIaLkVudW1Qb3NCYW5rSW1wbGVtZW50",
            "YXRpb24SEgoKTWVyY2hhbnRJZBgCIAEoCSJkCg9QcmVwYXJlZFJlY2VpcHQS",
            "EQoJUmVjZWlwdElkGAEgASgJEhIKCkJhc2U2NERhdGEYAiABKAkSEwoLQ29u",
            "dGVudFR5cGUYAyABKAkSFQoNQ29udGVudExlbmd0aBgEIAEoA0IdqgIaTEIu",
            "TGlicy5Qcm90b3MuQm9va0tlZXBpbmdiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes, resolves imports against the dependency array and
      // binds the CLR metadata. That array must match the imports recorded in the bytes in count
      // and order, or building throws. The outer GeneratedClrTypeInfo passes null for file-level
      // enums and extensions, then one entry per top-level message in declaration order. Each
      // inner string array pairs C# property names with that message's fields position by
      // position, so CashDeskShift's 13 names pair with its 13 fields. The four trailing nulls
      // mean no oneofs, nested enums, extensions or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.BookKeeping.BookKeepingEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonEnumsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDesk), global::BRIRAREN.Libs.Protos.BookKeeping.CashDesk.Parser, new[]{ "CashDeskId", "Name", "DeviceKey", "LicenseKey", "CompanyId", "CompanyName", "PaymentProvider", "IsAllowed", "IsArchived" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.RegisterCashDeskRequest), global::BRIRAREN.Libs.Protos.BookKeeping.RegisterCashDeskRequest.Parser, new[]{ "DeviceKey", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDesksResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CashDesksResponse.Parser, new[]{ "CashDesks", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShift), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShift.Parser, new[]{ "CashDeskShiftId", "CashDeskId", "CashDeskName", "UserName", "CashDeskShiftReport", "CashBalance", "CardBalance", "TotalBalance", "CheckboxBalance", "IsClosed", "OpenTime", "CloseTime", "CloseUserName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.GetCashDeskShiftsRequest), global::BRIRAREN.Libs.Protos.BookKeeping.GetCashDeskShiftsRequest.Parser, new[]{ "CashDeskId", "From", "To", "IncludeClosed", "PageRequest" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftsResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftsResponse.Parser, new[]{ "DateGroups", "Pagination", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftResponse.Parser, new[]{ "CashDeskShift", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftDateGroup), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftDateGroup.Parser, new[]{ "OpenTime", "CashDeskShifts" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.OpenCashDeskShiftRequest), global::BRIRAREN.Libs.Protos.BookKeeping.OpenCashDeskShiftRequest.Parser, new[]{ "CashDeskId", "CashDeskShiftId", "CahierPin" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CloseCashDeskShiftRequest), global::BRIRAREN.Libs.Protos.BookKeeping.CloseCashDeskShiftRequest.Parser, new[]{ "CashDeskId", "CashDeskShiftId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceipt), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceipt.Parser, new[]{ "CashDeskReceiptId", "CashDeskId", "CashDeskShiftId", "CashDeskTransactionId", "AccountId", "ExternalId", "ExternalStatus", "ReceiptPaymentInfo", "CartItems", "AdvancedSettings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptPaymentInfo), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptPaymentInfo.Parser, new[]{ "Amount", "PaymentType", "BankTransactionInfo", "Description" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptBankTransactionInfo), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptBankTransactionInfo.Parser, new[]{ "TransactionId", "Message", "TransactionTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptCartItem), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptCartItem.Parser, new[]{ "RateId", "Quantity", "Price", "TransactionType", "AttachedActionData" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.ExternalPaymentCartItem), global::BRIRAREN.Libs.Protos.BookKeeping.ExternalPaymentCartItem.Parser, new[]{ "ProductId", "Quantity", "Price", "DiscountAmount", "TransactionType", "ProductType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.ExternalPayment), global::BRIRAREN.Libs.Protos.BookKeeping.ExternalPayment.Parser, new[]{ "ExternalPaymentId", "AccountId", "Amount", "BalanceAmount", "BonusAmount", "PaymentProvider", "PaymentStatus", "InitiationTime", "ExecutionTime", "ExternalPaymentCartItems", "FiscalizationStatus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptAttachedActionData), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptAttachedActionData.Parser, new[]{ "Identifier", "EmployeeId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptAdvancedSettings), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptAdvancedSettings.Parser, new[]{ "OverrideUserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.RegisterCashDeskReceiptRequest), global::BRIRAREN.Libs.Protos.BookKeeping.RegisterCashDeskReceiptRequest.Parser, new[]{ "CashDeskReceipt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReceiptResponse.Parser, new[]{ "CashDeskReceiptId", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashInOutRequest), global::BRIRAREN.Libs.Protos.BookKeeping.CashInOutRequest.Parser, new[]{ "CashDeskId", "CashDeskShiftId", "Amount", "AdvancedSettings", "ExternalId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftActionResponse), global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskShiftActionResponse.Parser, new[]{ "ActionId", "ActionType", "ActionStatus", "PreparedReceipt", "ExternalId", "PosTerminalSettings", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.PosTerminalSettings), global::BRIRAREN.Libs.Protos.BookKeeping.PosTerminalSettings.Parser, new[]{ "PosBankImplementation", "MerchantId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.BookKeeping.PreparedReceipt), global::BRIRAREN.Libs.Protos.BookKeeping.PreparedReceipt.Parser, new[]{ "ReceiptId", "Base64Data", "ContentType", "ContentLength" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

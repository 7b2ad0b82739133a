#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.BookKeeping {

  /// <summary>Holder for reflection information generated from book_keeping_enums.proto</summary>
  public static class BookKeepingEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for book_keeping_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached descriptor. The first read runs the static constructor beforehand, so
      // callers never see the field before it is assigned, and every later read returns the same
      // instance.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor and never reassigned afterwards, so the single
    /// FileDescriptor it holds is shared by all readers in the process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor exactly once, at the first access to a static member of
    /// this class, and makes other threads wait until it completes. If anything inside throws, the
    /// runtime wraps it in a TypeInitializationException, and every later access to the class
    /// throws again. A bad descriptor therefore disables all reflection through this class rather
    /// than failing a single call.
    /// </summary>
    static BookKeepingEnumsReflection() {
      // The descriptor bytes are kept as Base64 text split across many literals, and string.Concat
      // restores the single string before decoding. Changing any fragment changes the decoded
      // bytes. Invalid Base64 makes FromBase64String throw FormatException, and bytes that are not
      // a valid descriptor make the parse below fail, both inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhib29rX2tlZXBpbmdfZW51bXMucHJvdG8q+QIKEUVudW1Bc3NldFVuaXRU",
            "eXBlEh8KG0VudW1Bc3NldFVuaXRUeXBlX1VuZGVmaW5lZBAAEhoKFkVudW1B",
            "c3NldFVuaXRUeXBlX1VuaXQQARIhCh1FbnVtQXNzZXRVbml0VHlwZV9XZWln",
            "aHRfR3JhbRACEiUKIUVudW1Bc3NldFVuaXRUeXBlX1dlaWdodF9LaWxvR3Jh",
            "bRADEicKI0VudW1Bc3NldFVuaXRUeXBlX1ZvbHVtZV9NaWxsaWxpdGVyEAQS",
            "IgoeRW51bUFzc2V0VW5pdFR5cGVfVm9sdW1lX0xpdGVyEAUSLAooRW51bUFz",
            "c2V0VW5pdFR5cGVfVm9sdW1lX0N1YmljQ2VudGltZXRlchAGEicKI0VudW1B",
            "c3NldFVuaXRUeXBlX1ZvbHVtZV9DdWJpY01ldGVyEAcSHQoZRW51bUFzc2V0",
            "VW5pdFR5cGVfUGFja2FnZRAIEhoKFkVudW1Bc3NldFVuaXRUeXBlX1BhaXIQ",
            "CSqiAQoRRW51bUNvc3RCYXNpc1R5cGUSHwobRW51bUNvc3RCYXNpc1R5cGVf",
            "VW5kZWZpbmVkEAASGgoWRW51bUNvc3RCYXNpc1R5cGVfRklGTxABEhoKFkVu",
            "dW1Db3N0QmFzaXNUeXBlX0xJRk8QBBIZChVFbnVtQ29zdEJhc2lzVHlwZV9X",
            "QUMQBRIZChVFbnVtQ29zdEJhc2lzVHlwZV9NQUMQBiqjAQodRW51bVBhY2th",
            "Z2VDb3N0QWxsb2NhdGlvblR5cGUSKwonRW51bVBhY2thZ2VDb3N0QWxsb2Nh",
            "dGlvblR5cGVfVW5kZWZpbmVkEAASJwojRW51bVBhY2thZ2VDb3N0QWxsb2Nh",
            "dGlvblR5cGVfRXF1YWwQARIsCihFbnVtUGFja2FnZUNvc3RBbGxvY2F0aW9u",
            "VHlwZV9Qcm9wb3J0aW9uEAIqhgEKF0Fzc2V0c1BhY2thZ2VTb3VyY2VUeXBl",
            "EiUKIUFzc2V0c1BhY2thZ2VTb3VyY2VUeXBlX1VuZGVmaW5lZBAAEiEKHUFz",
            "c2V0c1BhY2thZ2VTb3VyY2VUeXBlX0dyb3VwEAESIQodQXNzZXRzUGFja2Fn",
            "ZVNvdXJjZVR5cGVfQXNzZXQQAiqjAQoTRW51bVBheW1lbnRQcm92aWRlchIh",
            "Ch1FbnVtUGF5bWVudFByb3ZpZGVyX1VuZGVmaW5lZBAAEigKJEVudW1QYXlt",
            "ZW50UHJvdmlkZXJfSW50ZXJuYWxDYXNoRGVzaxABEh8KG0VudW1QYXltZW50",
            "UHJvdmlkZXJfTGlxX1BheRACEh4KGkVudW1QYXltZW50UHJvdmlkZXJfQV9C",
            "YW5rEAMqnQEKGUVudW1Qb3NCYW5rSW1wbGVtZW50YXRpb24SJwojRW51bVBv",
            "c0JhbmtJbXBsZW1lbnRhdGlvbl9VbmRlZmluZWQQABItCilFbnVtUG9zQmFu",
            "a0ltcGxlbWVudGF0aW9uX1ByaXZhdF9CYW5rX0VjchABEigKJEVudW1Qb3NC",
            "YW5rSW1wbGVtZW50YXRpb25fQV9CYW5rX1NzaRACKsEBCg9FbnVtUGF5bWVu",
            "dFR5cGUSHQoZRW51bVBheW1lbnRUeXBlX1VuZGVmaW5lZBAAEhgKFEVudW1Q",
            "YXltZW50VHlwZV9DYXNoEAESGAoURW51bVBheW1lbnRUeXBlX0NhcmQQAhIb",
            "ChdFbnVtUGF5bWVudFR5cGVfQmFsYW5jZRADEhkKFUVudW1QYXltZW50VHlw",
            "ZV9Cb251cxAEEiMKH0VudW1QYXltZW50VHlwZV9Cb251c0FuZEJhbGFuY2UQ",
            "BSqmAwobRW51bUNhc2hEZXNrVHJhbnNhY3Rpb25UeXBlEikKJUVudW1DYXNo",
            "RGVza1RyYW5zYWN0aW9uVHlwZV9VbmRlZmluZWQQABImCiJFbnVtQ2FzaERl",
            "c2tUcmFuc2FjdGlvblR5cGVfQ2FzaEluEAESJwojRW51bUNhc2hEZXNrVHJh",
            "bnNhY3Rpb25UeXBlX0Nhc2hPdXQQAhIoCiRFbnVtQ2FzaERlc2tUcmFuc2Fj",
            "dGlvblR5cGVfUHVyY2hhc2UQAxInCiNFbnVtQ2FzaERlc2tUcmFuc2FjdGlv",
            "blR5cGVfRGVwb3NpdBAEEioKJkVudW1DYXNoRGVza1RyYW5zYWN0aW9uVHlw",
            "ZV9XaXRoZHJhd2FsEAUSJgoiRW51bUNhc2hEZXNrVHJhbnNhY3Rpb25UeXBl",
            "X1JlZnVuZBAGEjEKLUVudW1DYXNoRGVza1RyYW5zYWN0aW9uVHlwZV9JbnRl",
            "cm5hbF9UcmFuc2ZlchAHEjEKLUVudW1DYXNoRGVza1RyYW5zYWN0aW9uVHlw",
            "ZV9FeHRlcm5hbF9UcmFuc2ZlchAIKsYBChtFbnVtQ2FzaERlc2tTaGlmdEFj",
            "dGlvblR5cGUSKQolRW51bUNhc2hEZXNrU2hpZnRBY3Rpb25UeXBlX1VuZGVm",
            "aW5lZBAAEiQKIEVudW1DYXNoRGVza1NoaWZ0QWN0aW9uVHlwZV9PcGVuEAES",
            "JQohRW51bUNhc2hEZXNrU2hpZnRBY3Rpb25UeXBlX0Nsb3NlEAISLworRW51",
            "bUNhc2hEZXNrU2hpZnRBY3Rpb25UeXBlX1JlZ2lzdGVyUmVjZWlwdBADKuIB",
            "CiFFbnVtQ2FzaERlc2tTaGlmdEFjdGlvblN0YXR1c1R5cGUSLworRW51bUNh",
            "c2hEZXNrU2hpZnRBY3Rpb25TdGF0dXNUeXBlX1VuZGVmaW5lZBAAEi0KKUVu",
            "dW1DYXNoRGVza1NoaWZ0QWN0aW9uU3RhdHVzVHlwZV9QZW5kaW5nEAESLwor",
            "RW51bUNhc2hEZXNrU2hpZnRBY3Rpb25TdGF0dXNUeXBlX0NvbXBsZXRlZBAC",
            "EiwKKEVudW1DYXNoRGVza1NoaWZ0QWN0aW9uU3RhdHVzVHlwZV9GYWlsZWQQ",
            "AyrRAQoRRW51bVBheW1lbnRTdGF0dXMSHwobRW51bVBheW1lbnRTdGF0dXNf",
            "VW5kZWZpbmVkEAASHQoZRW51bVBheW1lbnRTdGF0dXNfUGVuZGluZxABEh8K",
            "G0VudW1QYXltZW50U3RhdHVzX0NvbXBsZXRlZBACEhwKGEVudW1QYXltZW50",
            "U3RhdHVzX0ZhaWxlZBADEh4KGkVudW1QYXltZW50U3RhdHVzX0NhbmNlbGVk",
            "EAQSHQoZRW51bVBheW1lbnRTdGF0dXNfRXhwaXJlZBAFKoQBCg9FbnVtUHJv",
            "ZHVjdFR5cGUSHQoZRW51bVByb2R1Y3RUeXBlX1VuZGVmaW5lZBAAEhwKGEVu",
            "dW1Qcm9kdWN0VHlwZV9DdXJyZW5jeRABEhgKFEVudW1Qcm9kdWN0VHlwZV9S",
            "YXRlEAISGgoWRW51bVByb2R1Y3RUeXBlX1RpY2tldBADKtQBChdFbnVtRmlz",
            "Y2FsaXphdGlvblN0YXR1cxIlCiFFbnVtRmlzY2FsaXphdGlvblN0YXR1c19V",
            "bmRlZmluZWQQABInCiNFbnVtRmlzY2FsaXphdGlvblN0YXR1c19Ob3RSZXF1",
            "aXJlZBABEiMKH0VudW1GaXNjYWxpemF0aW9uU3RhdHVzX1BlbmRpbmcQAhIg",
            "ChxFbnVtRmlzY2FsaXphdGlvblN0YXR1c19Eb25lEAMSIgoeRW51bUZpc2Nh",
            "bGl6YXRpb25TdGF0dXNfRmFpbGVkEARCFqoCE0xCLkxpYnMuQm9va0tlZXBp",
            "bmdiBnByb3RvMw=="));
      // The empty dependency array means this file imports no other proto files. The thirteen
      // types are matched to the descriptor's enums by index. Inserting, removing or reordering
      // one here without the same change in the descriptor bytes would bind an enum type to the
      // wrong descriptor or fail outright. The two null arguments state that the file defines no
      // extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.BookKeeping.EnumAssetUnitType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumCostBasisType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumPackageCostAllocationType), typeof(global::BRIRAREN.Libs.BookKeeping.AssetsPackageSourceType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumPaymentProvider), typeof(global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation), typeof(global::BRIRAREN.Libs.BookKeeping.EnumPaymentType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumCashDeskTransactionType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumCashDeskShiftActionStatusType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus), typeof(global::BRIRAREN.Libs.BookKeeping.EnumProductType), typeof(global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code

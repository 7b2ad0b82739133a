/*
 * Builds the protobuf reflection descriptor for BookKeepingService.proto once per process and
 * makes it available. A static constructor turns an embedded Base64 text into bytes. It passes
 * those bytes, with the descriptors of six imported files, to FileDescriptor.FromGeneratedCode.
 * The result is stored in a private static field that the Descriptor property returns. The runtime
 * runs the static constructor before any member is first used, so callers never see the field
 * unset. Reading each dependency's Descriptor inside that constructor also forces those reflection
 * classes to be set up first.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.BookKeeping {
  /// <summary>
  /// Holds nothing but the descriptor. Because it is static and has a static constructor, all
  /// callers share one FileDescriptor instance for the lifetime of the process.
  /// </summary>
  public static class BookKeepingServiceReflection {
    #region Descriptor
    /// <summary>File descriptor for BookKeepingService.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Has no lazy check of its own. It relies on the static constructor having already filled
      // the backing field before this getter can run.
      get { return descriptor; }
    }
    /// <summary>
    /// Written exactly once, in the static constructor, and only read after that. Code that writes
    /// to it elsewhere would replace the descriptor that other reflection lookups may already hold.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per process. If anything in it throws, such as a bad Base64 text or
    /// mismatched dependencies, the runtime raises TypeInitializationException, and every later use
    /// of this class fails the same way.
    /// </summary>
    static BookKeepingServiceReflection() {
      // The text is split into pieces and joined with string.Concat before decoding. The pieces
      // must keep their order and exact content, since the bytes are parsed as a serialized file
      // descriptor. Convert.FromBase64String throws FormatException on malformed input.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpib29rX2tlZXBpbmdfc2VydmljZS5wcm90bxocZ29vZ2xlL2FwaS9hbm5v",
            "dGF0aW9ucy5wcm90bxoPd2FyZWhvdXNlLnByb3RvGgxjb21tb24ucHJvdG8a",
            "EmJvb2tfa2VlcGluZy5wcm90bxoKcmVudC5wcm90bxoPY2FzaF9kZXNrLnBy",
            "b3RvMqUKChJCb29rS2VlcGluZ1NlcnZpY2USVgoOTWFuYWdlU3VwcGxpZXIS",
            "CS5TdXBwbGllchoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIiKC0+STAhwaFy9i",
            "b29rLWtlZXBpbmcvc3VwcGxpZXJzOgEqElsKC0dldFN1cHBsaWVyEhEuQ29t",
            "bW9uSWRzUmVxdWVzdBoRLlN1cHBsaWVyUmVzcG9uc2UiJoLT5JMCICIbL2Jv",
            "b2sta2VlcGluZy9zdXBwbGllcnMvZ2V0OgEqEmUKDkRlbGV0ZVN1cHBsaWVy",
            "EhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIimC",
            "0+STAiMqHi9ib29rLWtlZXBpbmcvc3VwcGxpZXJzL2RlbGV0ZToBKhJXCglD",
            "cmVhdGVHcmQSFS5Hb29kc1JlY2VpcHREb2N1bWVudBoVLkNvbW1vbk1hbmFn",
            "ZVJlc3BvbnNlIhyC0+STAhYiES9ib29rLWtlZXBpbmcvZ3JkOgEqElQKDU1h",
            "bmFnZUNvbXBhbnkSCC5Db21wYW55GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2Ui",
            "IoLT5JMCHBoXL2Jvb2sta2VlcGluZy9jb21wYW5pZXM6ASoSXQoMR2V0Q29t",
            "cGFuaWVzEhEuQ29tbW9uSWRzUmVxdWVzdBoSLkNvbXBhbmllc1Jlc3BvbnNl",
            "IiaC0+STAiAiGy9ib29rLWtlZXBpbmcvY29tcGFuaWVzL2dldDoBKhJmCg9E",
            "ZWxldGVDb21wYW5pZXMSES5Db21tb25JZHNSZXF1ZXN0GhUuQ29tbW9uTWFu",
            "YWdlUmVzcG9uc2UiKYLT5JMCIyoeL2Jvb2sta2VlcGluZy9jb21wYW5pZXMv",
            "ZGVsZXRlOgEqEnoKEFJlZ2lzdGVyQ2FzaERlc2sSGC5SZWdpc3RlckNhc2hE",
            "ZXNrUmVxdWVzdBoSLkNhc2hEZXNrc1Jlc3BvbnNlIjiC0+STAjIaLS9ib29r",
            "LWtlZXBpbmcvY2FzaC1kZXNrcy9yZWdpc3Rlci97RGV2aWNlS2V5fToBKhJX",
            "Cg5NYW5hZ2VDYXNoZGVzaxIJLkNhc2hEZXNrGhUuQ29tbW9uTWFuYWdlUmVz",
            "cG9uc2UiI4LT5JMCHRoYL2Jvb2sta2VlcGluZy9jYXNoLWRlc2tzOgEqEl4K",
            "DEdldENhc2hEZXNrcxIRLkNvbW1vbklkc1JlcXVlc3QaEi5DYXNoRGVza3NS",
            "ZXNwb25zZSIngtPkkwIhIhwvYm9vay1rZWVwaW5nL2Nhc2gtZGVza3MvZ2V0",
            "OgEqEnYKFFVwZGF0ZUNhc2hEZXNrU3RhdHVzEhQuQ29tbW9uQWN0aW9uUmVx",
            "dWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIjGC0+STAisiJi9ib29rLWtl",
            "ZXBpbmcvY2FzaC1kZXNrcy91cGRhdGUtc3RhdHVzOgEqEmYKDkRlbGV0ZUNh",
            "c2hEZXNrEhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3Bv",
            "bnNlIiqC0+STAiQqHy9ib29rLWtlZXBpbmcvY2FzaC1kZXNrcy9kZWxldGU6",
            "ASoSaAoPQXJjaGl2ZUNhc2hEZXNrEhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNv",
            "bW1vbk1hbmFnZVJlc3BvbnNlIiuC0+STAiUiIC9ib29rLWtlZXBpbmcvY2Fz",
            "aC1kZXNrcy9hcmNoaXZlOgEqMrMKChBXYXJlaG91c2VTZXJ2aWNlElEKCUdl",
            "dEFzc2V0cxIRLkNvbW1vbklkc1JlcXVlc3QaDy5Bc3NldHNSZXNwb25zZSIg",
            "gtPkkwIaIhUvd2FyZWhvdXNlL2Fzc2V0cy9nZXQ6ASoSVwoLTWFuYWdlQXNz",
            "ZXQSEy5NYW5hZ2VBc3NldFJlcXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25z",
            "ZSIcgtPkkwIWGhEvd2FyZWhvdXNlL2Fzc2V0czoBKhJdCgxEZWxldGVBc3Nl",
            "dHMSES5Db21tb25JZHNSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2Ui",
            "I4LT5JMCHSoYL3dhcmVob3VzZS9hc3NldHMvZGVsZXRlOgEqEl8KDUdldEFz",
            "c2V0R3JvdXASES5Db21tb25JZHNSZXF1ZXN0GhMuQXNzZXRHcm91cFJlc3Bv",
            "bnNlIiaC0+STAiAiGy93YXJlaG91c2UvYXNzZXQtZ3JvdXBzL2dldDoBKhJa",
            "ChBNYW5hZ2VBc3NldEdyb3VwEgsuQXNzZXRHcm91cBoVLkNvbW1vbk1hbmFn",
            "ZVJlc3BvbnNlIiKC0+STAhwaFy93YXJlaG91c2UvYXNzZXQtZ3JvdXBzOgEq",
            "EmgKEURlbGV0ZUFzc2V0R3JvdXBzEhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNv",
            "bW1vbk1hbmFnZVJlc3BvbnNlIimC0+STAiMiHi93YXJlaG91c2UvYXNzZXQt",
            "Z3JvdXBzL2RlbGV0ZToBKhJ0CgxBc3NpZ25Bc3NldHMSGy5Bc3NpZ25Bc3Nl",
            "dHNUb0dyb3VwUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIjCC0+ST",
            "AioiJS93YXJlaG91c2UvYXNzZXQtZ3JvdXBzL2Fzc2lnbi1hc3NldHM6ASoS",
            "ZwoQR2V0QXNzZXRBcnRpY2xlcxIRLkNvbW1vbklkc1JlcXVlc3QaFi5Bc3Nl",
            "dEFydGljbGVzUmVzcG9uc2UiKILT5JMCIiIdL3dhcmVob3VzZS9hc3NldC1h",
            "cnRpY2xlcy9nZXQ6ASoSYQoSVXBkYXRlQXNzZXRBcnRpY2xlEg0uQXNzZXRB",
            "cnRpY2xlGhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiJYLT5JMCHxoaL3dhcmVo",
            "b3VzZS9hc3NldHMtYXJ0aWNsZXM6ASoSdgoTRGVsZXRlQXNzZXRBcnRpY2xl",
            "cxIaLkRlbGV0ZUFzc2V0QXJ0aWNsZVJlcXVlc3QaFS5Db21tb25NYW5hZ2VS",
            "ZXNwb25zZSIsgtPkkwImIiEvd2FyZWhvdXNlL2Fzc2V0cy1hcnRpY2xlcy9k",
            "ZWxldGU6ASoSXwoSTWFuYWdlTWFudWZhY3R1cmVyEg0uTWFudWZhY3R1cmVy",
            "GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiI4LT5JMCHRoYL3dhcmVob3VzZS9t",
            "YW51ZmFjdHVyZXJzOgEqEmUKEEdldE1hbnVmYWN0dXJlcnMSES5Db21tb25J",
            "ZHNSZXF1ZXN0GhUuTWFudWZhY3R1cmVyUmVzcG9uc2UiJ4LT5JMCISIcL3dh",
            "cmVob3VzZS9tYW51ZmFjdHVyZXJzL2dldDoBKhJrChNEZWxldGVNYW51ZmFj",
            "dHVyZXJzEhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3Bv",
            "bnNlIiqC0+STAiQiHy93YXJlaG91c2UvbWFudWZhY3R1cmVycy9kZWxldGU6",
            "ASoynQMKC1JlbnRTZXJ2aWNlElkKDUdldFJlbnRhbEtpdHMSES5Db21tb25J",
            "ZHNSZXF1ZXN0GhMuUmVudGFsS2l0c1Jlc3BvbnNlIiCC0+STAhoiFS9yZW50",
            "L3JlbnRhbC1raXRzL2dldDoBKhJfCg9NYW5hZ2VSZW50YWxLaXQSFy5NYW5h",
            "Z2VSZW50YWxLaXRSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiHILT",
            "5JMCFhoRL3JlbnQvcmVudGFsLWtpdHM6ASoSYQoQRGVsZXRlUmVudGFsS2l0",
            "cxIRLkNvbW1vbklkc1JlcXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIj",
            "gtPkkwIdKhgvcmVudC9yZW50YWwta2l0cy9kZWxldGU6ASoSbwoLQXNzaWdu",
            "SXRlbXMSHi5Bc3NpZ25JdGVtc1RvUmVudGFsS2l0UmVxdWVzdBoVLkNvbW1v",
            "bk1hbmFnZVJlc3BvbnNlIimC0+STAiMiHi9yZW50L3JlbnRhbC1raXRzL2Fz",
            "c2lnbi1pdGVtczoBKkIdqgIaTEIuTGlicy5Qcm90b3MuQm9va0tlZXBpbmdi",
            "BnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and links them to the given dependency descriptors. The
      // protobuf runtime checks that this array matches the imports recorded in the bytes, so
      // adding, removing or reordering entries here without matching bytes makes construction
      // throw. Each referenced Descriptor getter triggers that file's own static constructor
      // first. GeneratedClrTypeInfo(null, null, null) binds no enum, extension or message CLR
      // types to this file's descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.WarehouseReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.RentReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion
  }
}

#endregion Designer generated code

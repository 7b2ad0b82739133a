/*
 * Builds the protobuf file descriptor for cash_desk_service.proto and caches it, so runtime
 * reflection can look up what that file declares. The static constructor decodes an embedded
 * base64 blob into bytes and passes them, with the descriptors of the files it imports, to
 * FileDescriptor.FromGeneratedCode. The Descriptor property then returns the cached result.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.BookKeeping {

  /// <summary>Holder for reflection information generated from cash_desk_service.proto</summary>
  public static partial class CashDeskServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for cash_desk_service.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this first access, so the field is already
      // set here.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static CashDeskServiceReflection() {
      // The serialized descriptor bytes are stored as base64 text split into pieces that Concat
      // rejoins before decoding; the text must stay exactly as emitted, because the decoded bytes
      // are parsed as a descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdjYXNoX2Rlc2tfc2VydmljZS5wcm90bxocZ29vZ2xlL2FwaS9hbm5vdGF0",
            "aW9ucy5wcm90bxoMY29tbW9uLnByb3RvGg9jYXNoX2Rlc2sucHJvdG8yrAYK",
            "D0Nhc2hEZXNrU2VydmljZRJ1CglPcGVuU2hpZnQSGS5PcGVuQ2FzaERlc2tT",
            "aGlmdFJlcXVlc3QaHC5DYXNoRGVza1NoaWZ0QWN0aW9uUmVzcG9uc2UiL4LT",
            "5JMCKSIkL2Jvb2sta2VlcGluZy9jYXNoLWRlc2tzL3NoaWZ0cy9vcGVuOgEq",
            "EngKCkNsb3NlU2hpZnQSGi5DbG9zZUNhc2hEZXNrU2hpZnRSZXF1ZXN0Ghwu",
            "Q2FzaERlc2tTaGlmdEFjdGlvblJlc3BvbnNlIjCC0+STAioiJS9ib29rLWtl",
            "ZXBpbmcvY2FzaC1kZXNrcy9zaGlmdHMvY2xvc2U6ASoSXQoDR2V0EhAuQ29t",
            "bW9uSWRSZXF1ZXN0GhYuQ2FzaERlc2tTaGlmdFJlc3BvbnNlIiyC0+STAiYS",
            "JC9ib29rLWtlZXBpbmcvY2FzaC1kZXNrcy9zaGlmdHMve0lkfRJvCgZTZWFy",
            "Y2gSGS5HZXRDYXNoRGVza1NoaWZ0c1JlcXVlc3QaFy5DYXNoRGVza1NoaWZ0",
            "c1Jlc3BvbnNlIjGC0+STAisiJi9ib29rLWtlZXBpbmcvY2FzaC1kZXNrcy9z",
            "aGlmdHMvc2VhcmNoOgEqEn4KD1JlZ2lzdGVyUmVjZWlwdBIfLlJlZ2lzdGVy",
            "Q2FzaERlc2tSZWNlaXB0UmVxdWVzdBocLkNhc2hEZXNrU2hpZnRBY3Rpb25S",
            "ZXNwb25zZSIsgtPkkwImIiEvYm9vay1rZWVwaW5nL2Nhc2gtZGVza3MvcmVj",
            "ZWlwdHM6ASoSagoGQ2FzaEluEhEuQ2FzaEluT3V0UmVxdWVzdBocLkNhc2hE",
            "ZXNrU2hpZnRBY3Rpb25SZXNwb25zZSIvgtPkkwIpIiQvYm9vay1rZWVwaW5n",
            "L2Nhc2gtZGVza3MvcmVjZWlwdHMvaW46ASoSbAoHQ2FzaE91dBIRLkNhc2hJ",
            "bk91dFJlcXVlc3QaHC5DYXNoRGVza1NoaWZ0QWN0aW9uUmVzcG9uc2UiMILT",
            "5JMCKiIlL2Jvb2sta2VlcGluZy9jYXNoLWRlc2tzL3JlY2VpcHRzL291dDoB",
            "KkIdqgIaTEIuTGlicy5Qcm90b3MuQm9va0tlZXBpbmdiBnByb3RvMw=="));
      // The imported files' descriptors are passed in so references to types from those files
      // resolve. GeneratedClrTypeInfo with all nulls maps no generated classes to this file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion
  }
}

#endregion Designer generated code

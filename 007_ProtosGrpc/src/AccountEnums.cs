#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Accounts {

  /// <summary>Holder for reflection information generated from account_enums.proto</summary>
  public static class AccountEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for account_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor finishes before this getter can run, so the value returned is the
      // descriptor built there. If that constructor fails, the failure surfaces here as a
      // TypeInitializationException.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AccountEnumsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNhY2NvdW50X2VudW1zLnByb3RvKlAKD0VudW1BY2NvdW50VHlwZRIdChlF",
            "bnVtQWNjb3VudFR5cGVfVW5kZWZpbmVkEAASHgoaRW51bUFjY291bnRUeXBl",
            "X0luZGl2aWR1YWwQASq2AQoRRW51bUFjY291bnRTdGF0dXMSHwobRW51bUFj",
            "Y291bnRTdGF0dXNfVW5kZWZpbmVkEAASHAoYRW51bUFjY291bnRTdGF0dXNf",
            "QWN0aXZlEAESIAocRW51bUFjY291bnRTdGF0dXNfUGVuZGluZ0t5YxACEiEK",
            "HUVudW1BY2NvdW50U3RhdHVzX0t5Y1ZlcmlmaWVkEAMSHQoZRW51bUFjY291",
            "bnRTdGF0dXNfQmxvY2tlZBAEKv0BCiJFbnVtU3Vic2NyaXB0aW9uQ2FuY2Vs",
            "bGF0aW9uUmVhc29uEjAKLEVudW1TdWJzY3JpcHRpb25DYW5jZWxsYXRpb25S",
            "ZWFzb25fVW5kZWZpbmVkEAASMgouRW51bVN1YnNjcmlwdGlvbkNhbmNlbGxh",
            "dGlvblJlYXNvbl9Vc2VyUmVxdWVzdBABEjsKN0VudW1TdWJzY3JpcHRpb25D",
            "YW5jZWxsYXRpb25SZWFzb25fRXJyb25lb3VzbHlQdXJjaGFzZWQQAhI0CjBF",
            "bnVtU3Vic2NyaXB0aW9uQ2FuY2VsbGF0aW9uUmVhc29uX1J1bGVWaW9sYXRp",
            "b24QAyqNAQoZRW51bVN1YnNjcmlwdGlvbkV2ZW50VHlwZRInCiNFbnVtU3Vi",
            "c2NyaXB0aW9uRXZlbnRUeXBlX1VuZGVmaW5lZBAAEiMKH0VudW1TdWJzY3Jp",
            "cHRpb25FdmVudFR5cGVfRW50ZXIQARIiCh5FbnVtU3Vic2NyaXB0aW9uRXZl",
            "bnRUeXBlX0V4aXQQAkITqgIQTEIuTGlicy5BY2NvdW50c2IGcHJvdG8z"));
      // The empty array declares no imported proto files. The enum types are paired with the
      // descriptor's enums by position, so their order here must match their order in the
      // descriptor, and the two nulls mean no extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.Accounts.EnumAccountType), typeof(global::BRIRAREN.Libs.Accounts.EnumAccountStatus), typeof(global::BRIRAREN.Libs.Accounts.EnumSubscriptionCancellationReason), typeof(global::BRIRAREN.Libs.Accounts.EnumSubscriptionEventType), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code

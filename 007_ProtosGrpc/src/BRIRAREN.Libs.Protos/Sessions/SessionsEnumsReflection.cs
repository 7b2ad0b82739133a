#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Sessions {

  /// <summary>Holder for reflection information generated from sessions_enums.proto</summary>
  public static partial class SessionsEnumsReflection {

    #region Descriptor
    /// <summary>
    /// Assigned once, by the static constructor, which the runtime completes before the Descriptor
    /// getter can run, so callers never observe it unset. If construction throws, each later access
    /// raises TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Every call returns the same descriptor object. Callers can compare it by reference, or pass
    /// it as a dependency when building other file descriptors, as the sessions messages holder
    /// does.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// The decode and build steps must finish before the field is read. A static constructor lets
    /// the runtime enforce that order and run them only once, even when several threads touch the
    /// class at the same moment.
    /// </summary>
    static SessionsEnumsReflection() {
      // The serialized schema is split into literal chunks and joined back into one base64 string
      // before decoding. Changing any chunk corrupts the bytes, and a malformed string makes
      // FromBase64String throw a FormatException during type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
      "ChRzZXNzaW9uc19lbnVtcy5wcm90byq7AQoMRW51bVVzZXJUeXBlEhoKFkVu",
      "dW1Vc2VyVHlwZV9VbmRlZmluZWQQABIbChdFbnVtVXNlclR5cGVfSW5kaXZp",
      "ZHVhbBABEhwKGEVudW1Vc2VyVHlwZV9CcmFuY2hBZG1pbhACEhkKFUVudW1V",
      "c2VyVHlwZV9FbXBsb3llZRADEhsKF0VudW1Vc2VyVHlwZV9TdXBlckFkbWlu",
      "EAQSHAoYRW51bVVzZXJUeXBlX1NvZnR3YXJlQXBwEAUq0xQKEkVudW1Vc2Vy",
      "UGVybWlzc2lvbhIgChxFbnVtVXNlclBlcm1pc3Npb25fVW5kZWZpbmVkEAAS",
      "JQohRW51bVVzZXJQZXJtaXNzaW9uX0FjY291bnRzQWNjZXNzEAESJQohRW51",
      "bVVzZXJQZXJtaXNzaW9uX0FjY291bnRzVXBkYXRlEAISNgoyRW51bVVzZXJQ",
      "ZXJtaXNzaW9uX0FjY291bnRJZGVudGlmaWVyT3ZlcnJpZGVDcmVhdGUQAxIq",
      "CiZFbnVtVXNlclBlcm1pc3Npb25fQWRkQm9udXNlc1RvQWNjb3VudBAEEjAK",
      "LEVudW1Vc2VyUGVybWlzc2lvbl9BZGRJbml0aWFsQW1vdW50VG9BY2NvdW50",
      "EAUSKgomRW51bVVzZXJQZXJtaXNzaW9uX0JyYW5jaFNlY3Rpb25BY2Nlc3MQ",
      "BhIjCh9FbnVtVXNlclBlcm1pc3Npb25fQnJhbmNoQWNjZXNzEAcSIwofRW51",
      "bVVzZXJQZXJtaXNzaW9uX0JyYW5jaE1hbmFnZRAIEiEKHUVudW1Vc2VyUGVy",
      "bWlzc2lvbl9Vc2VyQWNjZXNzEAoSIQodRW51bVVzZXJQZXJtaXNzaW9uX1Vz",
      "ZXJDcmVhdGUQCxIhCh1FbnVtVXNlclBlcm1pc3Npb25fVXNlclVwZGF0ZRAM",
      "EiAKHEVudW1Vc2VyUGVybWlzc2lvbl9Vc2VyQmxvY2sQDRItCilFbnVtVXNl",
      "clBlcm1pc3Npb25fQWRtaXNzaW9uU2VjdGlvbkFjY2VzcxAVEiMKH0VudW1V",
      "c2VyUGVybWlzc2lvbl9WZW51ZXNBY2Nlc3MQFhIjCh9FbnVtVXNlclBlcm1p",
      "c3Npb25fVmVudWVzTWFuYWdlEBcSJwojRW51bVVzZXJQZXJtaXNzaW9uX1R1",
      "cm5zdGlsZXNBY2Nlc3MQGBInCiNFbnVtVXNlclBlcm1pc3Npb25fVHVybnN0",
      "aWxlc01hbmFnZRAZEiIKHkVudW1Vc2VyUGVybWlzc2lvbl9SYXRlc0FjY2Vz",
      "cxAeEiIKHkVudW1Vc2VyUGVybWlzc2lvbl9SYXRlc01hbmFnZRAfEicKI0Vu",
      "dW1Vc2VyUGVybWlzc2lvbl9SYXRlR3JvdXBzQWNjZXNzECASJwojRW51bVVz",
      "ZXJQZXJtaXNzaW9uX1JhdGVHcm91cHNNYW5hZ2UQIRImCiJFbnVtVXNlclBl",
      "cm1pc3Npb25fQ2FzaERlc2tzQWNjZXNzECgSJgoiRW51bVVzZXJQZXJtaXNz",
      "aW9uX0Nhc2hEZXNrc01hbmFnZRApEi0KKUVudW1Vc2VyUGVybWlzc2lvbl9D",
      "YXNoRGVza3NBY3Rpb25QZXJmb3JtECoSLQopRW51bVVzZXJQZXJtaXNzaW9u",
      "X0Nhc2hEZXNrc1JldHVyblBlcmZvcm0QKxItCilFbnVtVXNlclBlcm1pc3Np",
      "b25fQ2FzaERlc2tzQ2FzaEluUGVyZm9ybRAsEi4KKkVudW1Vc2VyUGVybWlz",
      "c2lvbl9DYXNoRGVza3NDYXNoT3V0UGVyZm9ybRAtEi4KKkVudW1Vc2VyUGVy",
      "bWlzc2lvbl9PdmVycmlkZUNhc2hEZXNrQWN0aW9ucxAuEi0KKUVudW1Vc2Vy",
      "UGVybWlzc2lvbl9SZW50YWxLaXRBY3Rpb25QZXJmb3JtEC8SKwonRW51bVVz",
      "ZXJQZXJtaXNzaW9uX1JlcG9ydHNTZWN0aW9uQWNjZXNzEDwSKQolRW51bVVz",
      "ZXJQZXJtaXNzaW9uX0V2ZW50UmVwb3J0c0FjY2VzcxA9EikKJUVudW1Vc2Vy",
      "UGVybWlzc2lvbl9TYWxlc1JlcG9ydHNBY2Nlc3MQPhItCilFbnVtVXNlclBl",
      "cm1pc3Npb25fRmVzdEV2ZW50UmVwb3J0c0FjY2VzcxA/EisKJ0VudW1Vc2Vy",
      "UGVybWlzc2lvbl9HbG9iYWxTZXR0aW5nc01hbmFnZRBGEikKJUVudW1Vc2Vy",
      "UGVybWlzc2lvbl9Hcm91cFNlY3Rpb25BY2Nlc3MQRxIiCh5FbnVtVXNlclBl",
      "cm1pc3Npb25fR3JvdXBNYW5hZ2UQSBIsCihFbnVtVXNlclBlcm1pc3Npb25f",
      "R3JvdXBTdXBlckFkbWluTWFuYWdlEEkSLAooRW51bVVzZXJQZXJtaXNzaW9u",
      "X1NldHRpbmdzU2VjdGlvbkFjY2VzcxBKEiUKIUVudW1Vc2VyUGVybWlzc2lv",
      "bl9Ib2xpZGF5c0FjY2VzcxBLEiUKIUVudW1Vc2VyUGVybWlzc2lvbl9Ib2xp",
      "ZGF5c01hbmFnZRBMEiwKKEVudW1Vc2VyUGVybWlzc2lvbl9FeHRlcm5hbERl",
      "dmljZXNNYW5hZ2UQTRItCilFbnVtVXNlclBlcm1pc3Npb25fQ2hlY2tib3hT",
      "ZXR0aW5nc01hbmFnZRBOEi8KK0VudW1Vc2VyUGVybWlzc2lvbl9BY2NvdW50",
      "U3Vic2NyaXB0aW9uQ2xvc2UQTxIvCitFbnVtVXNlclBlcm1pc3Npb25fQm9v",
      "a0tlZXBpbmdTZWN0aW9uQWNjZXNzEFoSJgoiRW51bVVzZXJQZXJtaXNzaW9u",
      "X1N1cHBsaWVyc0FjY2VzcxBbEiYKIkVudW1Vc2VyUGVybWlzc2lvbl9TdXBw",
      "bGllcnNNYW5hZ2UQXBImCiJFbnVtVXNlclBlcm1pc3Npb25fQ29tcGFuaWVz",
      "QWNjZXNzEF0SJgoiRW51bVVzZXJQZXJtaXNzaW9uX0NvbXBhbmllc01hbmFn",
      "ZRBeEjEKLUVudW1Vc2VyUGVybWlzc2lvbl9Cb29rS2VlcGluZ0RvY3VtZW50",
      "c0NyZWF0ZRBfEi0KKUVudW1Vc2VyUGVybWlzc2lvbl9XYXJlaG91c2VTZWN0",
      "aW9uQWNjZXNzEGQSJgoiRW51bVVzZXJQZXJtaXNzaW9uX1dhcmVob3VzZU1h",
      "bmFnZRBlEiMKH0VudW1Vc2VyUGVybWlzc2lvbl9Bc3NldHNNYW5hZ2UQZhIm",
      "CiJFbnVtVXNlclBlcm1pc3Npb25fUmVudGFsS2l0QWNjZXNzEGcSJgoiRW51",
      "bVVzZXJQZXJtaXNzaW9uX1JlbnRhbEtpdE1hbmFnZRBoEjQKMEVudW1Vc2Vy",
      "UGVybWlzc2lvbl9FdmVudHNBbmRUaWNrZXRzU2VjdGlvbkFjY2VzcxBuEi0K",
      "KUVudW1Vc2VyUGVybWlzc2lvbl9FdmVudHNBbmRUaWNrZXRzTWFuYWdlEG8S",
      "LAooRW51bVVzZXJQZXJtaXNzaW9uX1RpY2tldHNDYXNoRGVza0FjY2VzcxBw",
      "EiEKHUVudW1Vc2VyUGVybWlzc2lvbl9OZXdzTWFuYWdlEHgSIAocRW51bVVz",
      "ZXJQZXJtaXNzaW9uX0ZhcU1hbmFnZRB5EisKJkVudW1Vc2VyUGVybWlzc2lv",
      "bl9WaWV3TGl2ZVNhbGVzQ2hhcnRzEIIBEioKJUVudW1Vc2VyUGVybWlzc2lv",
      "bl9QaG9uZU51bWJlcnNFeHBvcnQQjAEqvgEKDkVudW1Vc2VyU3RhdHVzEhwK",
      "GEVudW1Vc2VyU3RhdHVzX1VuZGVmaW5lZBAAEhkKFUVudW1Vc2VyU3RhdHVz",
      "X0FjdGl2ZRABEhsKF0VudW1Vc2VyU3RhdHVzX0luQWN0aXZlEAISHgoaRW51",
      "bVVzZXJTdGF0dXNfUGVuZGluZ19LeWMQAxIaChZFbnVtVXNlclN0YXR1c19C",
      "bG9ja2VkEAQSGgoWRW51bVVzZXJTdGF0dXNfRGVsZXRlZBAFQhOqAhBMQi5M",
      "aWJzLlNlc3Npb25zYgZwcm90bzM="));
      // The empty array declares no dependency descriptors. The runtime matches the type list by
      // position to the enum definitions in the decoded schema, so EnumUserType,
      // EnumUserPermission and EnumUserStatus must stay in the schema's enum order. The two nulls
      // mean there are no extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          [],
          new pbr::GeneratedClrTypeInfo([typeof(global::BRIRAREN.Libs.Sessions.EnumUserType), typeof(global::BRIRAREN.Libs.Sessions.EnumUserPermission), typeof(global::BRIRAREN.Libs.Sessions.EnumUserStatus), ], null, null));
    }
    #endregion
  }
}

#endregion Designer generated code

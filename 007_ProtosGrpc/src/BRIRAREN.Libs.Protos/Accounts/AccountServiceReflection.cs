#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Accounts {

  /// <summary>Holder for reflection information generated from account_service.proto</summary>
  public static partial class AccountServiceReflection {

    #region Descriptor
    /// <summary>File descriptor for account_service.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Does no work of its own. The C# runtime runs the static constructor before the first
      // access to any static member, so this getter returns the finished descriptor, never an
      // unset field.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never changed afterwards, so every caller in the
    /// process shares this one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor at most once. If decoding or building throws, the
    /// exception surfaces as a TypeInitializationException, and every later access to the class
    /// fails the same way rather than retrying.
    /// </summary>
    static AccountServiceReflection() {
      // string.Concat joins the fragments back into one Base64 text before decoding. The resulting
      // bytes are a serialized descriptor that FromGeneratedCode parses, so editing any single
      // fragment changes or breaks the parsed result.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVhY2NvdW50X3NlcnZpY2UucHJvdG8aHGdvb2dsZS9hcGkvYW5ub3RhdGlv",
            "bnMucHJvdG8aG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoMY29tbW9u",
            "LnByb3RvGg1hY2NvdW50LnByb3RvMukUCg9BY2NvdW50c1NlcnZpY2USSQoK",
            "R2V0QWNjb3VudBIQLkNvbW1vbklkUmVxdWVzdBoRLkFjY291bnRzUmVzcG9u",
            "c2UiFoLT5JMCEBIOL2FjY291bnRzL3tJZH0SWAoPR2V0QWNjb3VudEluZm9z",
            "EhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5GhUuQWNjb3VudEluZm9zUmVzcG9u",
            "c2UiFoLT5JMCEBIOL2FjY291bnRzL2luZm8SRgoNTWFuYWdlQWNjb3VudBII",
            "LkFjY291bnQaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIUgtPkkwIOGgkvYWNj",
            "b3VudHM6ASoSbAoRVXBkYXRlQWNjb3VudE5hbWUSGS5VcGRhdGVBY2NvdW50",
            "TmFtZVJlcXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIlgtPkkwIfGhov",
            "YWNjb3VudHMve0FjY291bnRJZH0vbmFtZToBKhJsChdDcmVhdGVBZGRpdGlv",
            "bmFsQWNjb3VudBIZLkFkZGl0aW9uYWxBY2NvdW50UmVxdWVzdBoVLkNvbW1v",
            "bk1hbmFnZVJlc3BvbnNlIh+C0+STAhkiFC9hY2NvdW50cy9hZGRpdGlvbmFs",
            "OgEqElcKDURlbGV0ZUFjY291bnQSEC5Db21tb25JZFJlcXVlc3QaFS5Db21t",
            "b25NYW5hZ2VSZXNwb25zZSIdgtPkkwIXKhUvYWNjb3VudHMvZGVsZXRlL3tJ",
            "ZH0ScwoXQ3JlYXRlQWNjb3VudElkZW50aWZpZXISHy5DcmVhdGVBY2NvdW50",
            "SWRlbnRpZmllclJlcXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIggtPk",
            "kwIaIhUvYWNjb3VudHMvaWRlbnRpZmllcnM6ASoSbQoXRGVsZXRlQWNjb3Vu",
            "dElkZW50aWZpZXISEC5Db21tb25JZFJlcXVlc3QaFS5Db21tb25NYW5hZ2VS",
            "ZXNwb25zZSIpgtPkkwIjKiEvYWNjb3VudHMvaWRlbnRpZmllcnMvZGVsZXRl",
            "L3tJZH0SfgoXR2V0QWNjb3VudFN1YnNjcmlwdGlvbnMSFy5BY2NvdW50QWN0",
            "aXZpdHlSZXF1ZXN0Gh0uQWNjb3VudFN1YnNjcmlwdGlvbnNSZXNwb25zZSIr",
            "gtPkkwIlIiAvYWNjb3VudHMvYWN0aXZpdHkvc3Vic2NyaXB0aW9uczoBKhKs",
            "AQoWR2V0QWNjb3VudFN1YnNjcmlwdGlvbhIbLkFjY291bnRTdWJzY3JpcHRp",
            "b25SZXF1ZXN0Gh0uQWNjb3VudFN1YnNjcmlwdGlvbnNSZXNwb25zZSJWgtPk",
            "kwJQEk4vYWNjb3VudHMvYWN0aXZpdHkvc3Vic2NyaXB0aW9ucy97U3Vic2Ny",
            "aXB0aW9uSWR9L3RpbWUtb2Zmc2V0L3tUaW1lWm9uZU9mZnNldH0SkwEKGURl",
            "bGV0ZUFjY291bnRTdWJzY3JpcHRpb24SGi5EZWxldGVTdWJzY3JpcHRpb25S",
            "ZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiQ4LT5JMCPSo4L2FjY291",
            "bnRzL2FjdGl2aXR5L3N1YnNjcmlwdGlvbnMve1N1YnNjcmlwdGlvbklkfS9k",
            "ZWxldGU6ASoSewoWR2V0QWNjb3VudFRyYW5zYWN0aW9ucxIXLkFjY291bnRB",
            "Y3Rpdml0eVJlcXVlc3QaHC5BY2NvdW50VHJhbnNhY3Rpb25zUmVzcG9uc2Ui",
            "KoLT5JMCJCIfL2FjY291bnRzL2FjdGl2aXR5L3RyYW5zYWN0aW9uczoBKhKA",
            "AQoZUmVnaXN0ZXJTdWJzY3JpcHRpb25FdmVudBIhLlJlZ2lzdGVyU3Vic2Ny",
            "aXB0aW9uRXZlbnRSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiKYLT",
            "5JMCIyIeL2FjY291bnRzL3N1YnNjcmlwdGlvbnMvZXZlbnRzOgEqEmsKE1Jl",
            "Z2lzdGVyUmVudGFsRXZlbnQSGy5SZWdpc3RlclJlbnRhbEV2ZW50UmVxdWVz",
            "dBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIiCC0+STAhoiFS9hY2NvdW50cy9y",
            "ZW50L2V2ZW50czoBKhJpCg1BZGp1c3RCYWxhbmNlEhwuQWRqdXN0QWNjb3Vu",
            "dEJhbGFuY2VSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiI4LT5JMC",
            "HRoYL2FjY291bnRzL2FkanVzdC9iYWxhbmNlOgEqEnIKEFJlY29uY2lsZUJh",
            "bGFuY2USHy5SZWNvbmNpbGVBY2NvdW50QmFsYW5jZVJlcXVlc3QaFS5Db21t",
            "b25NYW5hZ2VSZXNwb25zZSImgtPkkwIgGhsvYWNjb3VudHMvcmVjb25jaWxl",
            "L2JhbGFuY2U6ASoSdwoSR2V0UmVudFNlcnZpY2VJbmZvEh4uQWNjb3VudFJl",
            "bnRTZXJ2aWNlSW5mb1JlcXVlc3QaGC5BY2NvdW50UmVudEluZm9SZXNwb25z",
            "ZSIngtPkkwIhEh8vYWNjb3VudHMve0FjY291bnRJZH0vcmVudC9pbmZvEoMB",
            "ChdJbml0aWF0ZUV4dGVybmFsUGF5bWVudBIfLkluaXRpYXRlRXh0ZXJuYWxQ",
            "YXltZW50UmVxdWVzdBogLkluaXRpYXRlRXh0ZXJuYWxQYXltZW50UmVzcG9u",
            "c2UiJYLT5JMCHyIaL2FjY291bnRzL3BheW1lbnQvaW5pdGlhdGU6ASoSdwoY",
            "U3Vic2NyaWJlVG9QYXltZW50U3RhdHVzEhAuQ29tbW9uSWRSZXF1ZXN0GhYu",
            "UGF5bWVudFN0YXR1c1Jlc3BvbnNlIi+C0+STAikSJy9hY2NvdW50cy9wYXlt",
            "ZW50L3tJZH0vc3RhdHVzL3N1YnNjcmliZTABEnUKF1BlbmRpbmdFeHRlcm5h",
            "bFBheW1lbnRzEhAuQ29tbW9uSWRSZXF1ZXN0Gh8uUGVuZGluZ0V4dGVybmFs",
            "UGF5bWVudFJlc3BvbnNlIieC0+STAiESHy9hY2NvdW50cy97SWR9L3BlbmRp",
            "bmctcGF5bWVudHMSawoQR2V0RmlzY2FsUmVjZWlwdBIQLkNvbW1vbklkUmVx",
            "dWVzdBoWLkZpc2NhbFJlY2VpcHRSZXNwb25zZSItgtPkkwInEiUvYWNjb3Vu",
            "dHMvcGF5bWVudC97SWR9L2Zpc2NhbC1yZWNlaXB0EnEKGlNlbmRBY2NvdW50",
            "Q29uZmlybWF0aW9uT3RwEhAuQ29tbW9uSWRSZXF1ZXN0GhUuQ29tbW9uTWFu",
            "YWdlUmVzcG9uc2UiKoLT5JMCJCIfL2FjY291bnRzL3tJZH0vY29uZmlybWF0",
            "aW9uL290cDoBKhJwCg5Db25maXJtQWNjb3VudBIWLkNvbmZpcm1BY2NvdW50",
            "UmVxdWVzdBoXLkNvbmZpcm1BY2NvdW50UmVzcG9uc2UiLYLT5JMCJyIiL2Fj",
            "Y291bnRzL3tBY2NvdW50SWR9L2NvbmZpcm1hdGlvbjoBKkIaqgIXTEIuTGli",
            "cy5Qcm90b3MuQWNjb3VudHNiBnByb3RvMw=="));
      // The dependency array must list the imported files in the same order the serialized
      // descriptor names them, because the builder matches them by position and rejects a
      // mismatch. Reading each dependency's Descriptor property runs that class's static
      // constructor first, so the imported descriptors exist before this one is linked against
      // them. The three nulls in GeneratedClrTypeInfo register no CLR enums, extensions or message
      // types for this file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.Accounts.AccountReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code

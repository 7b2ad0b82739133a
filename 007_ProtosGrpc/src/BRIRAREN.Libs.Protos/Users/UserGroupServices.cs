#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.Users {
  public static partial class UserGroupServiceReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before Descriptor is first
    /// read, so callers never see it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once per app domain and makes other threads wait until it finishes.
    /// </summary>
    static UserGroupServiceReflection() {
      // The chunks are joined into one string before decoding; malformed base64 would throw a
      // FormatException, and the type would then fail to initialize.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chh1c2VyX2dyb3VwX3NlcnZpY2UucHJvdG8aHGdvb2dsZS9hcGkvYW5ub3Rh",
            "dGlvbnMucHJvdG8aG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoQdXNl",
            "cl9ncm91cC5wcm90bxoMY29tbW9uLnByb3RvGhV1c2VyX2dyb3VwX2Jhc2Uu",
            "cHJvdG8yiQYKEVVzZXJHcm91cHNTZXJ2aWNlElUKDUdldFVzZXJHcm91cHMS",
            "Fi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5HZXRVc2VyR3JvdXBzUmVzcG9u",
            "c2UiFILT5JMCDhIML3VzZXItZ3JvdXBzElQKA0dldBIRLlVzZXJHcm91cFJl",
            "cXVlc3QaFi5HZXRVc2VyR3JvdXBzUmVzcG9uc2UiIoLT5JMCHBIaL3VzZXIt",
            "Z3JvdXBzL3tVc2VyR3JvdXBJZH0SWgoPTWFuYWdlVXNlckdyb3VwEhcuTWFu",
            "YWdlVXNlckdyb3VwUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIheC",
            "0+STAhEaDC91c2VyLWdyb3VwczoBKhKKAQoNQ29weVVzZXJHcm91cBIVLkNv",
            "cHlVc2VyR3JvdXBSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiS4LT",
            "5JMCRSIRL3VzZXItZ3JvdXBzL2NvcHk6ASpaLRIrL3VzZXItZ3JvdXBzL2Nv",
            "cHkve1VzZXJHcm91cElkfS9uYW1lL3tOYW1lfRKhAQoPRGVsZXRlVXNlckdy",
            "b3VwEhcuRGVsZXRlVXNlckdyb3VwUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJl",
            "c3BvbnNlIl6C0+STAlgqEy91c2VyLWdyb3Vwcy9kZWxldGU6ASpaPio8L3Vz",
            "ZXItZ3JvdXBzL2RlbGV0ZS97VXNlckdyb3VwSWR9L3RhcmdldC97VGFyZ2V0",
            "VXNlckdyb3VwSWR9EmEKCEdldFVzZXJzEhQuVXNlcnNJbkdyb3VwUmVxdWVz",
            "dBoVLlVzZXJzSW5Hcm91cFJlc3BvbnNlIiiC0+STAiISIC91c2VyLWdyb3Vw",
            "cy97VXNlckdyb3VwSWR9L3VzZXJzElcKDkdldFBlcm1pc3Npb25zEhYuZ29v",
            "Z2xlLnByb3RvYnVmLkVtcHR5GhcuR2V0UGVybWlzc2lvbnNSZXNwb25zZSIU",
            "gtPkkwIOEgwvcGVybWlzc2lvbnNCF6oCFExCLkxpYnMuUHJvdG9zLlVzZXJz",
            "YgZwcm90bzM="));
      // Reading each dependency's Descriptor initializes those classes first. The three nulls
      // register no CLR message, enum or extension types for this file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::BRIRAREN.Libs.Protos.Users.UserGroupReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.Users.UserGroupBaseReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion
  }
}
#endregion Designer generated code

/*
 * Exposes the reflection descriptor for the notification service definition. The descriptor is
 * built once, in the static constructor, from embedded serialized bytes plus the descriptors of
 * the three files it depends on.
 */
#pragma warning disable 0414, 1591, 8981, 0612
#region Designer generated code

using grpc = global::Grpc.Core;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.Notifications {
  public static class NotificationServiceReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static NotificationServiceReflection() {
      // The concatenated Base64 chunks decode to the serialized file descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chpub3RpZmljYXRpb25fc2VydmljZS5wcm90bxocZ29vZ2xlL2FwaS9hbm5v",
            "dGF0aW9ucy5wcm90bxoMY29tbW9uLnByb3RvGhJub3RpZmljYXRpb24ucHJv",
            "dG8y+AEKE05vdGlmaWNhdGlvblNlcnZpY2USRAoHU2VuZE90cBILLk90cFJl",
            "cXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIVgtPkkwIPIgovdXNlcnMv",
            "b3RwOgEqEpoBChtWYWxpZGF0ZVNlbGZSZWdpc3RyYXRpb25PdHASIy5WYWxp",
            "ZGF0ZVNlbGZSZWdpc3RyYXRpb25PdHBSZXF1ZXN0GiQuVmFsaWRhdGVTZWxm",
            "UmVnaXN0cmF0aW9uT3RwUmVzcG9uc2UiMILT5JMCKiIlL3VzZXJzL290cC92",
            "YWxpZGF0ZS1zZWxmLXJlZ2lzdHJhdGlvbjoBKkIfqgIcTEIuTGlicy5Qcm90",
            "b3MuTm90aWZpY2F0aW9uc2IGcHJvdG8z"));
      // The three dependency descriptors must resolve before this one can be built. The type info
      // lists no messages or enums, so this file contributes no CLR message types of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Api.AnnotationsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Protos.Notifications.NotificationReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
    #endregion
  }
}
#endregion Designer generated code

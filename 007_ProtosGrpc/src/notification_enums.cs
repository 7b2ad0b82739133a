/*
 * Produces the protobuf file descriptor for notification_enums.proto once, then serves it from a
 * static field through the Descriptor property. Decoded Base64 bytes are parsed by the protobuf
 * runtime and paired with two enum types, EnumNotificationChanelType and EnumOtpActionType.
 * Warnings 1591, 0612, 3021 and 8981 are suppressed throughout.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.BRIRAREN.Libs.Notifications {

  /// <summary>Holder for reflection information generated from notification_enums.proto</summary>
  public static class NotificationEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for notification_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static NotificationEnumsReflection() {
      // FromBase64String rejects malformed input with FormatException. Because it is raised inside
      // the type initializer, the class then fails on every later access, including reads of
      // Descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhub3RpZmljYXRpb25fZW51bXMucHJvdG8qtQEKGkVudW1Ob3RpZmljYXRp",
            "b25DaGFuZWxUeXBlEigKJEVudW1Ob3RpZmljYXRpb25DaGFuZWxUeXBlX1Vu",
            "ZGVmaW5lZBAAEiQKIEVudW1Ob3RpZmljYXRpb25DaGFuZWxUeXBlX0VtYWls",
            "EAESIgoeRW51bU5vdGlmaWNhdGlvbkNoYW5lbFR5cGVfU01TEAISIwofRW51",
            "bU5vdGlmaWNhdGlvbkNoYW5lbFR5cGVfUHVzaBADKvUBChFFbnVtT3RwQWN0",
            "aW9uVHlwZRIfChtFbnVtT3RwQWN0aW9uVHlwZV9VbmRlZmluZWQQABIiCh5F",
            "bnVtT3RwQWN0aW9uVHlwZV9SZWdpc3RyYXRpb24QARIjCh9FbnVtT3RwQWN0",
            "aW9uVHlwZV9QYXNzd29yZFJlc2V0EAISIwofRW51bU90cEFjdGlvblR5cGVf",
            "VHdvRmFjdG9yQXV0aBADEiYKIkVudW1PdHBBY3Rpb25UeXBlX1NlbGZSZWdp",
            "c3RyYXRpb24QBBIpCiVFbnVtT3RwQWN0aW9uVHlwZV9BY2NvdW50Q29uZmly",
            "bWF0aW9uEAVCIKoCHUxCLkxpYnMuTEIuTGlicy5Ob3RpZmljYXRpb25zYgZw",
            "cm90bzM="));
      // Index 0 receives EnumNotificationChanelType and index 1 EnumOtpActionType, and the runtime
      // binds them to the descriptor's enums in that order. The empty array declares no imports,
      // and the nulls declare no extensions or messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.BRIRAREN.Libs.Notifications.EnumNotificationChanelType), typeof(global::BRIRAREN.Libs.BRIRAREN.Libs.Notifications.EnumOtpActionType), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code

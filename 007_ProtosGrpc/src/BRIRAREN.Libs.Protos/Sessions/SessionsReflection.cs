/*
 * Builds, once, the protobuf descriptor for the session request and response messages, and links
 * it to the common descriptor and the session enum descriptor. Reading those two Descriptor
 * properties runs their holders' static constructors first, so both dependencies exist before this
 * schema is built. It registers two message types, CreateSessionRequest and SessionInfoResponse,
 * each with its parser and property names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Sessions {

  /// <summary>Holder for reflection information generated from sessions.proto</summary>
  public static partial class SessionsReflection {

    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// Runs once, before Descriptor is first read. Any decode or build failure surfaces as
    /// TypeInitializationException on that access.
    /// </summary>
    static SessionsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
      "Cg5zZXNzaW9ucy5wcm90bxoMY29tbW9uLnByb3RvGhRzZXNzaW9uc19lbnVt",
      "cy5wcm90byJ9ChRDcmVhdGVTZXNzaW9uUmVxdWVzdBIQCghVc2VybmFtZRgB",
      "IAEoCRIQCghQYXNzd29yZBgCIAEoCRIUCgxMYW5ndWFnZUNvZGUYAyABKAkS",
      "EwoLQ291bnRyeUNvZGUYBCABKAkSFgoOQjJDQWNjZXNzVG9rZW4YBSABKAki",
      "2wIKE1Nlc3Npb25JbmZvUmVzcG9uc2USEwoLTXVzdFJlTG9naW4YASABKAgS",
      "GgoSTXVzdENoYW5nZVBhc3N3b3JkGAIgASgIEhEKCVNlc3Npb25JZBgDIAEo",
      "CRIOCgZVc2VySWQYBCABKAUSEQoJVXNlckxhYmVsGAUgASgJEh8KCFVzZXJU",
      "eXBlGAYgASgOMg0uRW51bVVzZXJUeXBlEg8KB0dyb3VwSWQYByABKAUSLAoP",
      "VXNlclBlcm1pc3Npb25zGAggAygOMhMuRW51bVVzZXJQZXJtaXNzaW9uEhEK",
      "CVJlcXVlc3RJZBgJIAEoCRIUCgxMYW5ndWFnZUNvZGUYCiABKAkSEAoIQnJh",
      "bmNoSWQYCyABKAUSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5p",
      "bmcSHgoGRXJyb3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvckIaqgIXTEIuTGli",
      "cy5Qcm90b3MuU2Vzc2lvbnNiBnByb3RvMw=="));
      // Each property name list pairs with its message's fields by position: five names for
      // CreateSessionRequest and thirteen for SessionInfoResponse. The names must therefore stay
      // in the schema's field order. The trailing nulls mean no oneofs, nested enums, extensions
      // or nested messages, and the outer nulls mean no top-level enums or extensions.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          [global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Sessions.SessionsEnumsReflection.Descriptor],
          new pbr::GeneratedClrTypeInfo(null, null, [
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Sessions.CreateSessionRequest), global::BRIRAREN.Libs.Protos.Sessions.CreateSessionRequest.Parser, ["Username", "Password", "LanguageCode", "CountryCode", "B2CAccessToken"], null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Sessions.SessionInfoResponse), global::BRIRAREN.Libs.Protos.Sessions.SessionInfoResponse.Parser, ["MustReLogin", "MustChangePassword", "SessionId", "UserId", "UserLabel", "UserType", "GroupId", "UserPermissions", "RequestId", "LanguageCode", "BranchId", "Warnings", "Errors"], null, null, null, null),
          ]));
    }
    #endregion
  }
}

#endregion Designer generated code

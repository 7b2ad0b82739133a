#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Users {

  /// <summary>Holder for reflection information generated from user.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class UserReflection {
    #region Descriptor
    /// <summary>File descriptor for user.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first runs the static constructor, so callers never see the field
      // before it is assigned. If that constructor throws, each later access throws
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never replaced afterwards, so every caller
    /// shares the same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// The runtime runs this constructor once per application domain, before the first access to a
    /// static member, even when several threads arrive together. A bad Base64 chunk or a descriptor
    /// that does not match its dependencies fails here and leaves the whole type unusable.
    /// </summary>
    static UserReflection() {
      // The chunks are joined into one string before decoding, so no chunk has to be valid Base64
      // by itself; only the joined text must be. Editing any chunk changes the descriptor bytes.
      // The message and field layout they describe must then still agree with the type table
      // passed to FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgp1c2VyLnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3Rv",
            "GhRzZXNzaW9uc19lbnVtcy5wcm90bxoMcGVyc29uLnByb3RvGgxjb21tb24u",
            "cHJvdG8i8gIKEUNyZWF0ZVVzZXJSZXF1ZXN0EhAKCFVzZXJuYW1lGAEgASgJ",
            "EhEKCUZpcnN0TmFtZRgCIAEoCRIQCghMYXN0TmFtZRgDIAEoCRIvCgtEYXRl",
            "T2ZCaXJ0aBgEIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASDQoF",
            "RW1haWwYBSABKAkSEwoLUGhvbmVOdW1iZXIYBiABKAkSEAoIUGFzc3dvcmQY",
            "ByABKAkSEwoLVXNlckdyb3VwSWQYCCABKAUSEAoIQnJhbmNoSWQYCiABKAUS",
            "FAoMTGFuZ3VhZ2VDb2RlGAsgASgJEhkKEUlzUGFzc3dvcmRFeHBpcmVkGAwg",
            "ASgIEhIKCklkZW50aWZpZXIYDSABKAkSEAoIRG9jdW1lbnQYDiABKAwSDwoH",
            "T3RwQ29kZRgPIAEoCRIYChBPdHBSZXF1ZXN0SW5mb0lkGBAgASgFEhYKDkRp",
            "aWFEb2N1bWVudElkGBEgASgJIpoCChFVcGRhdGVVc2VyUmVxdWVzdBIOCgZV",
            "c2VySWQYASABKAUSEQoJRmlyc3ROYW1lGAIgASgJEhAKCExhc3ROYW1lGAMg",
            "ASgJEi8KC0RhdGVPZkJpcnRoGAQgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRp",
            "bWVzdGFtcBINCgVFbWFpbBgFIAEoCRITCgtQaG9uZU51bWJlchgGIAEoCRIQ",
            "CghQYXNzd29yZBgHIAEoCRIUCgxMYW5ndWFnZUNvZGUYCCABKAkSDwoHT3Rw",
            "Q29kZRgPIAEoCRIYChBPdHBSZXF1ZXN0SW5mb0lkGBAgASgFEhAKCERvY3Vt",
            "ZW50GA4gASgMEhYKDkRpaWFEb2N1bWVudElkGBEgASgJIuECCgRVc2VyEg4K",
            "BlVzZXJJZBgBIAEoBRIQCghVc2VybmFtZRgCIAEoCRIfCghVc2VyVHlwZRgD",
            "IAEoDjINLkVudW1Vc2VyVHlwZRITCgtVc2VyR3JvdXBJZBgEIAEoBRIXCgZQ",
            "ZXJzb24YBSABKAsyBy5QZXJzb24SIwoKVXNlclN0YXR1cxgGIAEoDjIPLkVu",
            "dW1Vc2VyU3RhdHVzEhIKClVzZXJBdmF0YXIYByABKAkSFAoMTGFuZ3VhZ2VD",
            "b2RlGAggASgJEiwKD1VzZXJQZXJtaXNzaW9ucxgJIAMoDjITLkVudW1Vc2Vy",
            "UGVybWlzc2lvbhIvCgtDcmVhdGVkVGltZRgKIAEoCzIaLmdvb2dsZS5wcm90",
            "b2J1Zi5UaW1lc3RhbXASFQoNQ3JlYXRlZFVzZXJJZBgLIAEoBRIQCghCcmFu",
            "Y2hJZBgMIAEoBRIRCglJc0RlbGV0ZWQYDSABKAgiRAoOVXNlckJ5VXNlcm5h",
            "bWUSDgoGVXNlcklkGAEgASgFEhAKCFVzZXJOYW1lGAIgASgJEhAKCEZ1bGxO",
            "YW1lGAMgASgJIiAKDFVzZXJTZXR0aW5ncxIQCghMYW5ndWFnZRgBIAEoCSId",
            "CgtVc2VyUmVxdWVzdBIOCgZVc2VySWQYASABKAUimAIKEFVzZXJJbmZvUmVz",
            "cG9uc2USEgoKUGVyc29uTmFtZRgBIAEoCRITCgtQZXJzb25FbWFpbBgCIAEo",
            "CRITCgtQZXJzb25QaG9uZRgDIAEoCRIvCgtEYXRlT2ZCaXJ0aBgEIAEoCzIa",
            "Lmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASIwoKVXNlclN0YXR1cxgFIAEo",
            "DjIPLkVudW1Vc2VyU3RhdHVzEhAKCEJyYW5jaElkGAYgASgFEhoKElByb2Zp",
            "bGVCYXNlNjRJbWFnZRgHIAEoCRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3Bv",
            "bnNlV2FybmluZxIeCgZFcnJvcnMYZiADKAsyDi5SZXNwb25zZUVycm9yIowB",
            "CgxVc2VyUmVzcG9uc2USEwoEVXNlchgBIAEoCzIFLlVzZXISIwoMVXNlclNl",
            "dHRpbmdzGAIgASgLMg0uVXNlclNldHRpbmdzEiIKCFdhcm5pbmdzGGUgAygL",
            "MhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNl",
            "RXJyb3IiPwoYQXNzaWduVXNlclRvR3JvdXBSZXF1ZXN0Eg4KBlVzZXJJZBgB",
            "IAEoBRITCgtVc2VyR3JvdXBJZBgCIAEoBSJ9ChdSZXNldENyZWRlbnRpYWxz",
            "UmVxdWVzdBIQCghVc2VybmFtZRgBIAEoCRITCgtQaG9uZU51bWJlchgCIAEo",
            "CRIQCghQYXNzd29yZBgDIAEoCRIPCgdPdHBDb2RlGAQgASgJEhgKEE90cFJl",
            "cXVlc3RJbmZvSWQYBSABKAUiQAoZVXBsb2FkUHJvZmlsZUltYWdlUmVxdWVz",
            "dBIOCgZVc2VySWQYASABKAUSEwoLQmFzZTY0SW1hZ2UYAiABKAkieQoZUmVn",
            "aXN0ZXJQdXNoRGV2aWNlUmVxdWVzdBINCgVUb2tlbhgBIAEoCRIjCghQbGF0",
            "Zm9ybRgCIAEoDjIRLkVudW1QdXNoUGxhdGZvcm0SEgoKQXBwVmVyc2lvbhgD",
            "IAEoCRIUCgxMYW5ndWFnZUNvZGUYBCABKAkiLAobVW5yZWdpc3RlclB1c2hE",
            "ZXZpY2VSZXF1ZXN0Eg0KBVRva2VuGAEgASgJKmoKEEVudW1QdXNoUGxhdGZv",
            "cm0SHgoaRW51bVB1c2hQbGF0Zm9ybV9VbmRlZmluZWQQABIcChhFbnVtUHVz",
            "aFBsYXRmb3JtX0FuZHJvaWQQARIYChRFbnVtUHVzaFBsYXRmb3JtX0lvcxAC",
            "QheqAhRMQi5MaWJzLlByb3Rvcy5Vc2Vyc2IGcHJvdG8z"));
      // Builds the descriptor in three parts: the raw bytes, the dependency descriptors, and a
      // GeneratedClrTypeInfo tree. The dependency array lists the timestamp, sessions-enums,
      // person and common descriptors, because fields here refer to their types; for example,
      // DateOfBirth and CreatedTime use Timestamp. In the tree, the first argument registers the
      // single top-level enum, EnumPushPlatform, and null means the file declares no extensions.
      // There follows one entry per message, thirteen in all, and they are matched to the messages
      // in the bytes by position, so their order must follow the file's message order. Within each
      // entry, the property names are matched to fields in declaration order; UserRequest, for
      // instance, maps its only field to the UserId property. The four trailing nulls state that
      // the message has no oneofs, nested enums, extensions or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Sessions.SessionsEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Persons.PersonReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.Protos.Users.EnumPushPlatform), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.CreateUserRequest), global::BRIRAREN.Libs.Protos.Users.CreateUserRequest.Parser, new[]{ "Username", "FirstName", "LastName", "DateOfBirth", "Email", "PhoneNumber", "Password", "UserGroupId", "BranchId", "LanguageCode", "IsPasswordExpired", "Identifier", "Document", "OtpCode", "OtpRequestInfoId", "DiiaDocumentId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UpdateUserRequest), global::BRIRAREN.Libs.Protos.Users.UpdateUserRequest.Parser, new[]{ "UserId", "FirstName", "LastName", "DateOfBirth", "Email", "PhoneNumber", "Password", "LanguageCode", "OtpCode", "OtpRequestInfoId", "Document", "DiiaDocumentId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.User), global::BRIRAREN.Libs.Protos.Users.User.Parser, new[]{ "UserId", "Username", "UserType", "UserGroupId", "Person", "UserStatus", "UserAvatar", "LanguageCode", "UserPermissions", "CreatedTime", "CreatedUserId", "BranchId", "IsDeleted" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UserByUsername), global::BRIRAREN.Libs.Protos.Users.UserByUsername.Parser, new[]{ "UserId", "UserName", "FullName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UserSettings), global::BRIRAREN.Libs.Protos.Users.UserSettings.Parser, new[]{ "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UserRequest), global::BRIRAREN.Libs.Protos.Users.UserRequest.Parser, new[]{ "UserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UserInfoResponse), global::BRIRAREN.Libs.Protos.Users.UserInfoResponse.Parser, new[]{ "PersonName", "PersonEmail", "PersonPhone", "DateOfBirth", "UserStatus", "BranchId", "ProfileBase64Image", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UserResponse), global::BRIRAREN.Libs.Protos.Users.UserResponse.Parser, new[]{ "User", "UserSettings", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.AssignUserToGroupRequest), global::BRIRAREN.Libs.Protos.Users.AssignUserToGroupRequest.Parser, new[]{ "UserId", "UserGroupId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.ResetCredentialsRequest), global::BRIRAREN.Libs.Protos.Users.ResetCredentialsRequest.Parser, new[]{ "Username", "PhoneNumber", "Password", "OtpCode", "OtpRequestInfoId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UploadProfileImageRequest), global::BRIRAREN.Libs.Protos.Users.UploadProfileImageRequest.Parser, new[]{ "UserId", "Base64Image" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.RegisterPushDeviceRequest), global::BRIRAREN.Libs.Protos.Users.RegisterPushDeviceRequest.Parser, new[]{ "Token", "Platform", "AppVersion", "LanguageCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Users.UnregisterPushDeviceRequest), global::BRIRAREN.Libs.Protos.Users.UnregisterPushDeviceRequest.Parser, new[]{ "Token" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

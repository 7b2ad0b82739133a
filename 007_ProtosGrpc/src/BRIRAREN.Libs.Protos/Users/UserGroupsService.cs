#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.Users {
  public static partial class UserGroupsService
  {
    static readonly string __ServiceName = "UserGroupsService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> __Marshaller_GetUserGroupsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.UserGroupRequest> __Marshaller_UserGroupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.UserGroupRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest> __Marshaller_ManageUserGroupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest> __Marshaller_CopyUserGroupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest> __Marshaller_DeleteUserGroupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest> __Marshaller_UsersInGroupRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse> __Marshaller_UsersInGroupResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse> __Marshaller_GetPermissionsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> __Method_GetUserGroups = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetUserGroups",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GetUserGroupsResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.UserGroupRequest, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> __Method_Get = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.UserGroupRequest, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Get",
        __Marshaller_UserGroupRequest,
        __Marshaller_GetUserGroupsResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ManageUserGroup = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ManageUserGroup",
        __Marshaller_ManageUserGroupRequest,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_CopyUserGroup = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CopyUserGroup",
        __Marshaller_CopyUserGroupRequest,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteUserGroup = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteUserGroup",
        __Marshaller_DeleteUserGroupRequest,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest, global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse> __Method_GetUsers = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest, global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetUsers",
        __Marshaller_UsersInGroupRequest,
        __Marshaller_UsersInGroupResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse> __Method_GetPermissions = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetPermissions",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_GetPermissionsResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::BRIRAREN.Libs.Protos.Users.UserGroupServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of UserGroupsService</summary>
    [grpc::BindServiceMethod(typeof(UserGroupsService), "BindService")]
    public abstract partial class UserGroupsServiceBase
    {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> GetUserGroups(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> Get(global::BRIRAREN.Libs.Protos.Users.UserGroupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageUserGroup(global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CopyUserGroup(global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteUserGroup(global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse> GetUsers(global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse> GetPermissions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for UserGroupsService</summary>
    public partial class UserGroupsServiceClient : grpc::ClientBase<UserGroupsServiceClient>
    {
      /// <summary>Creates a new client for UserGroupsService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public UserGroupsServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for UserGroupsService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public UserGroupsServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected UserGroupsServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected UserGroupsServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse GetUserGroups(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetUserGroups(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse GetUserGroups(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetUserGroups, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> GetUserGroupsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetUserGroupsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> GetUserGroupsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetUserGroups, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse Get(global::BRIRAREN.Libs.Protos.Users.UserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Get(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse Get(global::BRIRAREN.Libs.Protos.Users.UserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Get, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> GetAsync(global::BRIRAREN.Libs.Protos.Users.UserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse> GetAsync(global::BRIRAREN.Libs.Protos.Users.UserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Get, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageUserGroup(global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ManageUserGroup(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageUserGroup(global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ManageUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ManageUserGroupAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ManageUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CopyUserGroup(global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CopyUserGroup(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CopyUserGroup(global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CopyUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CopyUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CopyUserGroupAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CopyUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CopyUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteUserGroup(global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteUserGroup(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteUserGroup(global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DeleteUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteUserGroupAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteUserGroupAsync(global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteUserGroup, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse GetUsers(global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetUsers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse GetUsers(global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetUsers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse> GetUsersAsync(global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetUsersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse> GetUsersAsync(global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetUsers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse GetPermissions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPermissions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse GetPermissions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetPermissions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse> GetPermissionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPermissionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse> GetPermissionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetPermissions, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override UserGroupsServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new UserGroupsServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(UserGroupsServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetUserGroups, serviceImpl.GetUserGroups)
          .AddMethod(__Method_Get, serviceImpl.Get)
          .AddMethod(__Method_ManageUserGroup, serviceImpl.ManageUserGroup)
          .AddMethod(__Method_CopyUserGroup, serviceImpl.CopyUserGroup)
          .AddMethod(__Method_DeleteUserGroup, serviceImpl.DeleteUserGroup)
          .AddMethod(__Method_GetUsers, serviceImpl.GetUsers)
          .AddMethod(__Method_GetPermissions, serviceImpl.GetPermissions).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, UserGroupsServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetUserGroups, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse>(serviceImpl.GetUserGroups));
      serviceBinder.AddMethod(__Method_Get, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.UserGroupRequest, global::BRIRAREN.Libs.Protos.Users.GetUserGroupsResponse>(serviceImpl.Get));
      serviceBinder.AddMethod(__Method_ManageUserGroup, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.ManageUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ManageUserGroup));
      serviceBinder.AddMethod(__Method_CopyUserGroup, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.CopyUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.CopyUserGroup));
      serviceBinder.AddMethod(__Method_DeleteUserGroup, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.DeleteUserGroupRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteUserGroup));
      serviceBinder.AddMethod(__Method_GetUsers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.UsersInGroupRequest, global::BRIRAREN.Libs.Protos.Users.UsersInGroupResponse>(serviceImpl.GetUsers));
      serviceBinder.AddMethod(__Method_GetPermissions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Users.GetPermissionsResponse>(serviceImpl.GetPermissions));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    #if !GRPC_DISABLE_FAST_SERIALIZATION
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    #endif

  }
}
#endregion

#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.Api {
  public static partial class SettingsService
  {
    static readonly string __ServiceName = "SettingsService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Api.GlobalSettings> __Marshaller_GlobalSettings = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Api.GlobalSettings.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Users.UserSettings> __Marshaller_UserSettings = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Users.UserSettings.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse> __Marshaller_CheckboxSettingsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Api.CheckboxSettings> __Marshaller_CheckboxSettings = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Api.CheckboxSettings.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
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
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Api.GlobalSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_UpdateGlobalSettings = new grpc::Method<global::BRIRAREN.Libs.Protos.Api.GlobalSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateGlobalSettings",
        __Marshaller_GlobalSettings,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Users.UserSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_UpdateUserSettings = new grpc::Method<global::BRIRAREN.Libs.Protos.Users.UserSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateUserSettings",
        __Marshaller_UserSettings,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse> __Method_GetCheckBoxSettings = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCheckBoxSettings",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_CheckboxSettingsResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Api.CheckboxSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_UpdateCheckBoxSettings = new grpc::Method<global::BRIRAREN.Libs.Protos.Api.CheckboxSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateCheckBoxSettings",
        __Marshaller_CheckboxSettings,
        __Marshaller_CommonManageResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::BRIRAREN.Libs.Protos.Api.ApiHubServiceReflection.Descriptor.Services[1]; }
    }

    /// <summary>Base class for server-side implementations of SettingsService</summary>
    [grpc::BindServiceMethod(typeof(SettingsService), "BindService")]
    public abstract partial class SettingsServiceBase
    {
      /// <summary>
      ///     Settings
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateGlobalSettings(global::BRIRAREN.Libs.Protos.Api.GlobalSettings request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///     Eintrag erstellen/Editieren
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateUserSettings(global::BRIRAREN.Libs.Protos.Users.UserSettings request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///     Checkboxen lesen
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse> GetCheckBoxSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///     Checkbox aktualisieren
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateCheckBoxSettings(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for SettingsService</summary>
    public partial class SettingsServiceClient : grpc::ClientBase<SettingsServiceClient>
    {
      /// <summary>Creates a new client for SettingsService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public SettingsServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for SettingsService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public SettingsServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected SettingsServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected SettingsServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      ///     Settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateGlobalSettings(global::BRIRAREN.Libs.Protos.Api.GlobalSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateGlobalSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateGlobalSettings(global::BRIRAREN.Libs.Protos.Api.GlobalSettings request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateGlobalSettings, null, options, request);
      }
      /// <summary>
      ///     Settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateGlobalSettingsAsync(global::BRIRAREN.Libs.Protos.Api.GlobalSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateGlobalSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateGlobalSettingsAsync(global::BRIRAREN.Libs.Protos.Api.GlobalSettings request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateGlobalSettings, null, options, request);
      }
      /// <summary>
      ///     Eintrag erstellen/Editieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateUserSettings(global::BRIRAREN.Libs.Protos.Users.UserSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateUserSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Eintrag erstellen/Editieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateUserSettings(global::BRIRAREN.Libs.Protos.Users.UserSettings request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateUserSettings, null, options, request);
      }
      /// <summary>
      ///     Eintrag erstellen/Editieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateUserSettingsAsync(global::BRIRAREN.Libs.Protos.Users.UserSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateUserSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Eintrag erstellen/Editieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateUserSettingsAsync(global::BRIRAREN.Libs.Protos.Users.UserSettings request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateUserSettings, null, options, request);
      }
      /// <summary>
      ///     Checkboxen lesen
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse GetCheckBoxSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCheckBoxSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Checkboxen lesen
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse GetCheckBoxSettings(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetCheckBoxSettings, null, options, request);
      }
      /// <summary>
      ///     Checkboxen lesen
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse> GetCheckBoxSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCheckBoxSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Checkboxen lesen
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse> GetCheckBoxSettingsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetCheckBoxSettings, null, options, request);
      }
      /// <summary>
      ///     Checkbox aktualisieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateCheckBoxSettings(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateCheckBoxSettings(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Checkbox aktualisieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateCheckBoxSettings(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateCheckBoxSettings, null, options, request);
      }
      /// <summary>
      ///     Checkbox aktualisieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateCheckBoxSettingsAsync(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateCheckBoxSettingsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///     Checkbox aktualisieren
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateCheckBoxSettingsAsync(global::BRIRAREN.Libs.Protos.Api.CheckboxSettings request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateCheckBoxSettings, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override SettingsServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new SettingsServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(SettingsServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_UpdateGlobalSettings, serviceImpl.UpdateGlobalSettings)
          .AddMethod(__Method_UpdateUserSettings, serviceImpl.UpdateUserSettings)
          .AddMethod(__Method_GetCheckBoxSettings, serviceImpl.GetCheckBoxSettings)
          .AddMethod(__Method_UpdateCheckBoxSettings, serviceImpl.UpdateCheckBoxSettings).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, SettingsServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_UpdateGlobalSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Api.GlobalSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.UpdateGlobalSettings));
      serviceBinder.AddMethod(__Method_UpdateUserSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Users.UserSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.UpdateUserSettings));
      serviceBinder.AddMethod(__Method_GetCheckBoxSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Api.CheckboxSettingsResponse>(serviceImpl.GetCheckBoxSettings));
      serviceBinder.AddMethod(__Method_UpdateCheckBoxSettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Api.CheckboxSettings, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.UpdateCheckBoxSettings));
    }

  }
}
#endregion

#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.BookKeeping {
  /// <summary>
  /// Service
  /// </summary>
  public static partial class RentService
  {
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

    static readonly string __ServiceName = "RentService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest> __Marshaller_CommonIdsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse> __Marshaller_RentalKitsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest> __Marshaller_ManageRentalKitRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest> __Marshaller_AssignItemsToRentalKitRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse> __Method_GetRentalKits = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRentalKits",
        __Marshaller_CommonIdsRequest,
        __Marshaller_RentalKitsResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ManageRentalKit = new grpc::Method<global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ManageRentalKit",
        __Marshaller_ManageRentalKitRequest,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteRentalKits = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteRentalKits",
        __Marshaller_CommonIdsRequest,
        __Marshaller_CommonManageResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_AssignItems = new grpc::Method<global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AssignItems",
        __Marshaller_AssignItemsToRentalKitRequest,
        __Marshaller_CommonManageResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingServiceReflection.Descriptor.Services[2]; }
    }

    /// <summary>Base class for server-side implementations of RentService</summary>
    [grpc::BindServiceMethod(typeof(RentService), "BindService")]
    public abstract partial class RentServiceBase
    {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse> GetRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageRentalKit(global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AssignItems(global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for RentService</summary>
    public partial class RentServiceClient : grpc::ClientBase<RentServiceClient>
    {
      /// <summary>Creates a new client for RentService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public RentServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for RentService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public RentServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected RentServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected RentServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse GetRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRentalKits(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse GetRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetRentalKits, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse> GetRentalKitsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRentalKitsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse> GetRentalKitsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetRentalKits, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageRentalKit(global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ManageRentalKit(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageRentalKit(global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ManageRentalKit, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageRentalKitAsync(global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ManageRentalKitAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageRentalKitAsync(global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ManageRentalKit, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteRentalKits(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteRentalKits(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DeleteRentalKits, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteRentalKitsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteRentalKitsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteRentalKitsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DeleteRentalKits, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse AssignItems(global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AssignItems(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse AssignItems(global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_AssignItems, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AssignItemsAsync(global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AssignItemsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AssignItemsAsync(global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_AssignItems, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override RentServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new RentServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(RentServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetRentalKits, serviceImpl.GetRentalKits)
          .AddMethod(__Method_ManageRentalKit, serviceImpl.ManageRentalKit)
          .AddMethod(__Method_DeleteRentalKits, serviceImpl.DeleteRentalKits)
          .AddMethod(__Method_AssignItems, serviceImpl.AssignItems).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, RentServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetRentalKits, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.BookKeeping.RentalKitsResponse>(serviceImpl.GetRentalKits));
      serviceBinder.AddMethod(__Method_ManageRentalKit, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.BookKeeping.ManageRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ManageRentalKit));
      serviceBinder.AddMethod(__Method_DeleteRentalKits, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteRentalKits));
      serviceBinder.AddMethod(__Method_AssignItems, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.BookKeeping.AssignItemsToRentalKitRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.AssignItems));
    }

  }
}
#endregion

#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.Faq {
  /// <summary>The Faq protobuf</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public static partial class FaqService
  {
    /// <summary>
    /// This string is the service segment of every call path, so the wire route is "/FaqService/"
    /// plus the method name, for example "/FaqService/GetForBranch". Client and server must agree
    /// on it exactly. Renaming it here alone makes every call fail with Unimplemented on a server
    /// that still uses the old name.
    /// </summary>
    static readonly string __ServiceName = "FaqService";

    /// <summary>
    /// One marshaller exists per message type and is shared by every method that uses that type.
    /// For example, CommonIdRequest serves Get, GetForBranch and Delete. A change here therefore
    /// affects all of those methods at once.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest> __Marshaller_ManageFaqRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest> __Marshaller_CommonIdRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> __Marshaller_FaqResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Faq.FaqResponse.Parser));
    /// <summary>
    /// The Empty message carries no fields. GetAll's request therefore adds nothing to the call
    /// beyond the method path and any headers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));

    /// <summary>
    /// Every method here is unary: exactly one request and one response per call. The descriptor
    /// ties together the service name, the method name and the two marshallers. Client stubs and
    /// server binding both read this one field, which keeps them in step.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ManageFaq = new grpc::Method<global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ManageFaq",
        __Marshaller_ManageFaqRequest,
        __Marshaller_CommonManageResponse);

    /// <summary>
    /// Get and GetForBranch share the same request and response types. Only the name strings "Get"
    /// and "GetForBranch" tell them apart, so swapping or mistyping a name would route calls to the
    /// other handler with no type error.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse> __Method_Get = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Get",
        __Marshaller_CommonIdRequest,
        __Marshaller_FaqResponse);

    /// <summary>
    /// This has the same message types as Get. The client overloads and both BindService methods
    /// must pair it with GetForBranch and never with Get, or branch lookups would silently reach
    /// the plain Get handler.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse> __Method_GetForBranch = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetForBranch",
        __Marshaller_CommonIdRequest,
        __Marshaller_FaqResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Faq.FaqResponse> __Method_GetAll = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAll",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_FaqResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_Delete = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Delete",
        __Marshaller_CommonIdRequest,
        __Marshaller_CommonManageResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // This takes the first service declared in the reflection descriptor. It stays correct only
      // while FaqService is the first service in that descriptor; adding another service ahead of
      // it would return the wrong descriptor without any error.
      get { return global::BRIRAREN.Libs.Protos.Faq.FaqServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of FaqService</summary>
    [grpc::BindServiceMethod(typeof(FaqService), "BindService")]
    public abstract partial class FaqServiceBase
    {
      /// <summary>
      /// Management
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageFaq(global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest request, grpc::ServerCallContext context)
      {
        // Until a subclass overrides it, a call to ManageFaq ends with status Unimplemented and an
        // empty detail string. The exception is thrown at once instead of being returned in a
        // faulted task.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Get
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> Get(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
      {
        // This default answers Get with Unimplemented and an empty detail. Callers cannot tell it
        // apart from a server that does not know the method at all.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Get for Branch
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetForBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
      {
        // This default answers GetForBranch with Unimplemented. Overriding Get does not cover it,
        // even though the two methods share their message types.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Get All
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetAll(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        // This default answers GetAll with Unimplemented, whatever the Empty request holds.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Delete
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> Delete(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
      {
        // This default answers Delete with Unimplemented. A client therefore gets an error status,
        // not a CommonManageResponse, and no deletion runs.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for FaqService</summary>
    public partial class FaqServiceClient : grpc::ClientBase<FaqServiceClient>
    {
      /// <summary>Creates a new client for FaqService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public FaqServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for FaqService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public FaqServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected FaqServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected FaqServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Management
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageFaq(global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional headers, deadline and token are packed into CallOptions here. Every
        // convenience overload ends in the CallOptions overload, so overriding that overload in a
        // test double also covers this one. A null deadline means the call has no deadline.
        return ManageFaq(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Management
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageFaq(global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest request, grpc::CallOptions options)
      {
        // This blocks the calling thread until the response arrives or the call fails. On failure
        // it throws RpcException carrying the server status. The null host leaves the choice of
        // target to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_ManageFaq, null, options, request);
      }
      /// <summary>
      /// Management
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageFaqAsync(global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This is the same packing of options as in the blocking overload; the async call itself
        // is made in the CallOptions overload.
        return ManageFaqAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Management
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageFaqAsync(global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest request, grpc::CallOptions options)
      {
        // This returns as soon as the call has started. The response, the headers and the final
        // status are read from the returned call object.
        return CallInvoker.AsyncUnaryCall(__Method_ManageFaq, null, options, request);
      }
      /// <summary>
      /// Get
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse Get(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Get(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse Get(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is a blocking call that throws RpcException on any status other than OK, including
        // the Unimplemented default of the server base class.
        return CallInvoker.BlockingUnaryCall(__Method_Get, null, options, request);
      }
      /// <summary>
      /// Get
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is the non-blocking form of Get. Any error status shows up when the response on the
        // returned call is awaited.
        return CallInvoker.AsyncUnaryCall(__Method_Get, null, options, request);
      }
      /// <summary>
      /// Get for Branch
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse GetForBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetForBranch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get for Branch
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse GetForBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is a blocking call to the GetForBranch method. It uses the same request type as
        // Get, so the method descriptor is the only thing that picks the route.
        return CallInvoker.BlockingUnaryCall(__Method_GetForBranch, null, options, request);
      }
      /// <summary>
      /// Get for Branch
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetForBranchAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetForBranchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get for Branch
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetForBranchAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is the non-blocking form of GetForBranch, built on the same descriptor as the
        // blocking call above.
        return CallInvoker.AsyncUnaryCall(__Method_GetForBranch, null, options, request);
      }
      /// <summary>
      /// Get All
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse GetAll(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAll(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get All
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Faq.FaqResponse GetAll(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // This is a blocking call that sends an Empty request. Any filtering has to travel in the
        // headers, because the message itself has no fields.
        return CallInvoker.BlockingUnaryCall(__Method_GetAll, null, options, request);
      }
      /// <summary>
      /// Get All
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetAllAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAllAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Get All
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Faq.FaqResponse> GetAllAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // This is the non-blocking form of GetAll.
        return CallInvoker.AsyncUnaryCall(__Method_GetAll, null, options, request);
      }
      /// <summary>
      /// Delete
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse Delete(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Delete(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Delete
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse Delete(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is a blocking call. A thrown RpcException does not show whether the server had
        // already acted before the failure.
        return CallInvoker.BlockingUnaryCall(__Method_Delete, null, options, request);
      }
      /// <summary>
      /// Delete
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Delete
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
      {
        // This is the non-blocking form of Delete, using the same descriptor as the blocking call.
        return CallInvoker.AsyncUnaryCall(__Method_Delete, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override FaqServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this whenever it needs a copy of the client with a changed
        // configuration. It must return this concrete type, or the copies would lose the
        // FaqService methods.
        return new FaqServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(FaqServiceBase serviceImpl)
    {
      // All five methods are registered on one definition. A method left out here is unknown to
      // the server even if FaqServiceBase overrides it. This overload reads serviceImpl on every
      // line, so it needs a non-null implementation.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_ManageFaq, serviceImpl.ManageFaq)
          .AddMethod(__Method_Get, serviceImpl.Get)
          .AddMethod(__Method_GetForBranch, serviceImpl.GetForBranch)
          .AddMethod(__Method_GetAll, serviceImpl.GetAll)
          .AddMethod(__Method_Delete, serviceImpl.Delete).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, FaqServiceBase serviceImpl)
    {
      // Unlike the builder overload above, a null implementation is accepted here. In that case
      // each method is still registered with its descriptor but with a null handler, so a binder
      // can list the methods without any server logic. Keep the null check on every line so that
      // no member of a null implementation is ever touched.
      serviceBinder.AddMethod(__Method_ManageFaq, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Faq.ManageFaqRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ManageFaq));
      serviceBinder.AddMethod(__Method_Get, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(serviceImpl.Get));
      serviceBinder.AddMethod(__Method_GetForBranch, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(serviceImpl.GetForBranch));
      serviceBinder.AddMethod(__Method_GetAll, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Faq.FaqResponse>(serviceImpl.GetAll));
      serviceBinder.AddMethod(__Method_Delete, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.Delete));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// This is evaluated once per message type, because each closed generic type gets its own
      /// static field. Deserialization then picks its path without a reflection check on every
      /// call.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Messages that implement IBufferMessage are written straight into the transport's buffer,
      // which avoids an intermediate byte array. The order is required: the payload length is
      // declared first, then the message is written, then Complete() with no arguments marks the
      // payload as finished. Every path must call Complete exactly once.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // CalculateSize gives the exact encoded length. The writer that follows must produce that
        // many bytes. If the message changed between these two calls, the declared length and the
        // written bytes would disagree.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      // This is the fallback for messages without buffer support. The whole message is encoded
      // into a new array that is handed over as the complete payload. It costs one allocation the
      // size of the message.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Buffer-capable parsers read directly from the received segments as a ReadOnlySequence, so
      // the payload is not copied. Other parsers need a contiguous array, so PayloadAsNewBuffer
      // copies the payload first.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // The parser reads the payload in place, so no copy is made.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // The payload is copied into a new contiguous array before it is parsed.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

  }
}
#endregion

#pragma warning disable 0414, 1591, 8981
#region Designer generated code
using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Branches
{
    public static class BranchService
    {
        static readonly string __ServiceName = "BranchService";

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest> __Marshaller_CommonIdsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse> __Marshaller_GetBranchResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse> __Marshaller_GetBranchesResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest> __Marshaller_ManageBranchRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest> __Marshaller_DeleteBranchRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest.Parser));

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse> __Method_GetBranch = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetBranch",
            __Marshaller_CommonIdsRequest,
            __Marshaller_GetBranchResponse);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse> __Method_GetBranches = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "GetBranches",
            __Marshaller_google_protobuf_Empty,
            __Marshaller_GetBranchesResponse);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ManageBranch = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "ManageBranch",
            __Marshaller_ManageBranchRequest,
            __Marshaller_CommonManageResponse);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteBranch = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
            grpc::MethodType.Unary,
            __ServiceName,
            "DeleteBranch",
            __Marshaller_DeleteBranchRequest,
            __Marshaller_CommonManageResponse);

        /// <summary>Service descriptor</summary>
        public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
        {
            get { return BranchServiceReflection.Descriptor.Services[0]; }
        }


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

        /// <summary>Base class for server-side implementations of BranchService</summary>
        [grpc::BindServiceMethod(typeof(BranchService), "BindService")]
        public abstract class BranchServiceBase
        {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse> GetBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::ServerCallContext context)
            {
                throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse> GetBranches(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
            {
                throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageBranch(global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest request, grpc::ServerCallContext context)
            {
                throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteBranch(global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest request, grpc::ServerCallContext context)
            {
                throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
            }

        }

        /// <summary>Client for BranchService</summary>
        public class BranchServiceClient : grpc::ClientBase<BranchServiceClient>
        {
            /// <summary>Creates a new client for BranchService</summary>
            /// <param name="channel">The channel to use to make remote calls.</param>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public BranchServiceClient(grpc::ChannelBase channel) : base(channel)
            {
            }
            /// <summary>Creates a new client for BranchService that uses a custom <c>CallInvoker</c>.</summary>
            /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public BranchServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
            {
            }
            /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            protected BranchServiceClient() : base()
            {
            }
            /// <summary>Protected constructor to allow creation of configured clients.</summary>
            /// <param name="configuration">The client configuration.</param>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            protected BranchServiceClient(ClientBaseConfiguration configuration) : base(configuration)
            {
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse GetBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return GetBranch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse GetBranch(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
            {
                return CallInvoker.BlockingUnaryCall(__Method_GetBranch, null, options, request);
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse> GetBranchAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return GetBranchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse> GetBranchAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest request, grpc::CallOptions options)
            {
                return CallInvoker.AsyncUnaryCall(__Method_GetBranch, null, options, request);
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse GetBranches(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return GetBranches(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse GetBranches(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
            {
                return CallInvoker.BlockingUnaryCall(__Method_GetBranches, null, options, request);
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse> GetBranchesAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return GetBranchesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse> GetBranchesAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
            {
                return CallInvoker.AsyncUnaryCall(__Method_GetBranches, null, options, request);
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageBranch(global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return ManageBranch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageBranch(global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest request, grpc::CallOptions options)
            {
                return CallInvoker.BlockingUnaryCall(__Method_ManageBranch, null, options, request);
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageBranchAsync(global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return ManageBranchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageBranchAsync(global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest request, grpc::CallOptions options)
            {
                return CallInvoker.AsyncUnaryCall(__Method_ManageBranch, null, options, request);
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteBranch(global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return DeleteBranch(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteBranch(global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest request, grpc::CallOptions options)
            {
                return CallInvoker.BlockingUnaryCall(__Method_DeleteBranch, null, options, request);
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteBranchAsync(global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
            {
                return DeleteBranchAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteBranchAsync(global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest request, grpc::CallOptions options)
            {
                return CallInvoker.AsyncUnaryCall(__Method_DeleteBranch, null, options, request);
            }
            /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
            protected override BranchServiceClient NewInstance(ClientBaseConfiguration configuration)
            {
                return new BranchServiceClient(configuration);
            }
        }

        /// <summary>Creates service definition that can be registered with a server</summary>
        /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        public static grpc::ServerServiceDefinition BindService(BranchServiceBase serviceImpl)
        {
            return grpc::ServerServiceDefinition.CreateBuilder()
                .AddMethod(__Method_GetBranch, serviceImpl.GetBranch)
                .AddMethod(__Method_GetBranches, serviceImpl.GetBranches)
                .AddMethod(__Method_ManageBranch, serviceImpl.ManageBranch)
                .AddMethod(__Method_DeleteBranch, serviceImpl.DeleteBranch).Build();
        }

        /// <summary>Register service method with servicecontext</summary>
        /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
        public static void BindService(grpc::ServiceBinderBase serviceBinder, BranchServiceBase serviceImpl)
        {
            serviceBinder.AddMethod(__Method_GetBranch, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdsRequest, global::BRIRAREN.Libs.Protos.Accounts.GetBranchResponse>(serviceImpl.GetBranch));
            serviceBinder.AddMethod(__Method_GetBranches, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.GetBranchesResponse>(serviceImpl.GetBranches));
            serviceBinder.AddMethod(__Method_ManageBranch, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.ManageBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ManageBranch));
            serviceBinder.AddMethod(__Method_DeleteBranch, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.DeleteBranchRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteBranch));
        }

    }
}
#endregion

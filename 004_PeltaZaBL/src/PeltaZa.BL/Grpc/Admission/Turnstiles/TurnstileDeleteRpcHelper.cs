/*
 * Calls a unary Delete method on the gRPC service TurnstileService without a generated client,
 * using a Method descriptor built from hand-written protobuf marshallers. DeleteAsync sends a
 * CommonIdRequest with caller-supplied headers on the given channel and returns the
 * CommonManageResponse. The channel stays owned by the caller.
 */
using Grpc.Core;
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Common;
using BRIRAREN.Libs.Protos.Common.Protos;
using Google.Protobuf;

namespace PeltaZa.BL.Grpc.Admission.Turnstiles
{
    internal static class TurnstileDeleteRpcHelper
    {
        private static readonly Marshaller<CommonIdRequest> _requestMarshaller =
            Marshallers.Create(
                message => ((IMessage)message).ToByteArray(),
                data => CommonIdRequest.Parser.ParseFrom(data));

        private static readonly Marshaller<CommonManageResponse> _responseMarshaller =
            Marshallers.Create(
                message => ((IMessage)message).ToByteArray(),
                data => CommonManageResponse.Parser.ParseFrom(data));

        /// <summary>
        /// The service and method names form the call path /TurnstileService/Delete, which has to
        /// match what the server registers.
        /// </summary>
        private static readonly Method<CommonIdRequest, CommonManageResponse> _deleteMethod =
            new(
                MethodType.Unary,
                "TurnstileService",
                "Delete",
                _requestMarshaller,
                _responseMarshaller);

        public static async Task<CommonManageResponse> DeleteAsync(
            GrpcChannel channel,
            CommonIdRequest request,
            Metadata headers)
        {
            var invoker = channel.CreateCallInvoker();

            var call = invoker.AsyncUnaryCall(
                _deleteMethod,
                host: null,
                options: new CallOptions(headers: headers),
                request: request);

            // Disposing the call after the await releases its resources, even when awaiting
            // throws, for example an RpcException for a non-OK status.
            using (call)
            {
                return await call.ResponseAsync.ConfigureAwait(false);
            }
        }
    }
}

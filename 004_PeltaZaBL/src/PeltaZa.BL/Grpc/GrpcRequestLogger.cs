/*
 * Wraps a gRPC call so that, once it completes, the request and the response text are stored in
 * the request log repository. Each entry is keyed by the current request id and the
 * '/Service.FullName/Method' path resolved from the service descriptor.
 */
using Google.Protobuf.Reflection;
using Grpc.Core;
using PeltaZa.BL.DTO.Service;
using PeltaZa.BL.Repository;
using System;
using System.Threading.Tasks;

namespace PeltaZa.BL.Grpc
{
    /// <summary>
    /// Holds common logic for logging all gRPC requests that are NOT Login requests.
    /// </summary>
    public static class GrpcRequestLogger
    {
        public static async Task<TResponse> LogAndCallAsync<TRequest, TResponse>(
            Func<TRequest, Metadata, Task<TResponse>> grpcCall,
            ServiceDescriptor serviceDescriptor,
            string methodName,
            TRequest request,
            Func<TResponse, string> describeResponse = null)
        {
            // The session metadata is attached to the call. If the call throws, the exception
            // propagates and nothing is logged.
            TResponse response = await grpcCall(request, JTHeaders.Instance.SessionInfo)
                .ConfigureAwait(false);

            MethodDescriptor descriptor = serviceDescriptor.FindMethodByName(methodName);
            string rpc = $"/{descriptor.Service.FullName}/{descriptor.Name}";
            string requestId = JTHeaders.Instance.GetRequestId();

            RequestLogsRepository.Instance.Add(new RequestLog(
                requestId,
                rpc,
                request.ToString(),
                describeResponse?.Invoke(response) ?? response.ToString()));

            return response;
        }
    }
}

/*
 * Builds gRPC channels to a given address. The connect timeout and the choice of SSL or plaintext
 * credentials come from the shared AppConfig instance. The receive size limit is overridden only
 * when the caller passes one; otherwise the GrpcChannelOptions default stays.
 */
using System;
using System.Net.Http;
using Grpc.Net.Client;
using PeltaZa.BL.Common;

namespace PeltaZa.BL.Grpc
{
    static class GrpcChannelFactory
    {
        internal static GrpcChannel Create(string grpcServer, Int32? maxReceiveMessageSize = null)
        {
            // A new handler is created for each call, so every channel gets its own connection
            // pool and timeout setting.
            var httpHandler = new SocketsHttpHandler
            {
                ConnectTimeout = TimeSpan.FromSeconds(AppConfig.Instance.ApiGrpcTimeoutSeconds)
            };

            var options = new GrpcChannelOptions
            {
                Credentials = AppConfig.Instance.UseSsl ? global::Grpc.Core.ChannelCredentials.SecureSsl : global::Grpc.Core.ChannelCredentials.Insecure,
                HttpHandler = httpHandler
            };

            if (maxReceiveMessageSize != null)
                options.MaxReceiveMessageSize = maxReceiveMessageSize;

            return GrpcChannel.ForAddress(grpcServer, options);
        }
    }
}

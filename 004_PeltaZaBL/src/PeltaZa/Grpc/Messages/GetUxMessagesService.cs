/*
 * Loads the UX message list from the API hub and stores it in the MessagesRepository singleton.
 * CallApiHubAsync builds the request through GetUxMessagesRequestFactory and sends it with
 * SendRequestAsync over a channel that the using declaration disposes. It copies each Message and
 * Code pair into DTO objects. A failure anywhere in that path, including a factory exception, is
 * not rethrown: the repository is put into its error state and the exception is logged.
 */
using Grpc.Net.Client;
using BRIRAREN.Libs.Protos.Api;
using static BRIRAREN.Libs.Protos.Api.MessagesService;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Messages;
using PeltaZa.BL.Repository;
using MELNOTIX.Libs.Common.Logging;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PeltaZa.BL.Grpc.Messages
{
    public static class GetUxMessagesService
    {
        private static readonly Logger _logger =
            new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public static async Task CallApiHubAsync()
        {
            try
            {
                using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
                var request = GetUxMessagesRequestFactory.Create();
                var response = await SendRequestAsync(channel, request).ConfigureAwait(false);
                var result = response.UxMessages.Select(message => new PeltaZa.BL.DTO.Messages.UxMessage
                {
                    Message = message.Message,
                    Code = message.Code,
                }).ToList();

                MessagesRepository.Instance.Initialize(result);
            }
            catch (Exception exception)
            {
                MessagesRepository.Instance.InitializeWithError();
                _logger.Error(exception.Message, exception);
            }
        }

        private static async Task<GetUxMessagesResponse> SendRequestAsync(GrpcChannel channel, GetUxMessagesRequest request)
        {
            var client = new MessagesServiceClient(channel);
            // Sends the session headers from JTHeaders with no deadline and a default token that
            // can never be cancelled.
            return await client
                .GetAsync(request, JTHeaders.Instance.SessionInfo, null, new CancellationToken())
                .ConfigureAwait(false);
        }
    }
}

/*
 * Builds the gRPC request for UX messages and fills only LanguageCode, which it reads from
 * UserSettingsManager.
 */
using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.Exceptions;
using BRIRAREN.Libs.Protos.Api;
using MELNOTIX.Libs.Common.Logging;
using System;
using System.Reflection;

namespace PeltaZa.BL.Grpc.Messages
{
    public static class GetUxMessagesRequestFactory
    {
        private static readonly Logger _logger =
            new Logger(MethodBase.GetCurrentMethod()?.DeclaringType ?? null);

        public static GetUxMessagesRequest Create()
        {
            try
            {
                return new GetUxMessagesRequest
                {
                    LanguageCode = UserSettingsManager.LanguageCode,
                };
            }
            catch (Exception exception)
            {
                _logger.Error(exception.Message, exception);
            }
            // This line is reached only when building the request threw, because the try block
            // otherwise returns. The original exception is logged above, and callers get a
            // RequestFactoryException without it as the inner exception.
            throw new RequestFactoryException($"Failed to create {nameof(GetUxMessagesRequest)}");
        }
    }
}

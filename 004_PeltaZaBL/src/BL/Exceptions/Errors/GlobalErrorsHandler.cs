using Grpc.Core;
using MELNOTIX.Libs.Common.Logging;
using System;
using System.Reflection;

namespace PeltaZa.BL.Exceptions.Errors
{
    /// <summary>
    /// Provides centralized handling and logging of GRPC exceptions, including notification of unauthenticated access
    /// events.
    /// </summary>
    /// <remarks>This static class captures and processes exceptions thrown during GRPC calls, logging error
    /// details and triggering an event when the client is not authenticated. Use this class to ensure consistent
    /// exception handling and to respond to authentication issues across GRPC operations.</remarks>
    public static class GlobalErrorsHandler
    {
        private static readonly Logger? _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Raised with a null sender and null event args, so handlers must not read either.
        /// </summary>
        public static event EventHandler? UnauthenticatedException;

        /// <summary>
        /// Resolves exceptions
        /// </summary>
        /// <param name="ex"></param>
        public static void ResolveException(Exception ex)
        {
            if (ex is null)
            {
                return;
            }

            _logger.Error(ex.Message, ex);

            if (ex is RpcException rpcEx)
            {
                switch (rpcEx.StatusCode)
                {
                    case StatusCode.InvalidArgument:
                    case StatusCode.Internal:
                        break;
                    case StatusCode.Unauthenticated:
                        TriggerUnauthenticatedException();
                        break;
                }
            }
        }

        private static void TriggerUnauthenticatedException()
        {
            UnauthenticatedException?.Invoke(null, null);
        }
    }
}

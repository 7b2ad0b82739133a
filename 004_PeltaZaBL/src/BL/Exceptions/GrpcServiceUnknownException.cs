using System;

namespace PeltaZa.BL.Exceptions
{
    /// <summary>
    /// Represents an exception that is thrown when an unknown gRPC service is encountered.
    /// </summary>
    public class GrpcServiceUnknownException : Exception
    {
        public GrpcServiceUnknownException()
        {
        }

        public GrpcServiceUnknownException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Use this overload when wrapping a lower-level failure, so the original error stays
        /// reachable as InnerException.
        /// </summary>
        public GrpcServiceUnknownException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

using System;

namespace PeltaZa.BL.Exceptions
{
    /// <summary>
    /// Represents the exception that is thrown when a request factory encounters an error creating or configuring a
    /// request.
    /// </summary>
    public class RequestFactoryException : Exception
    {
        public RequestFactoryException()
        {
        }

        public RequestFactoryException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException; use it when rethrowing a caught error so
        /// the cause is not lost.
        /// </summary>
        public RequestFactoryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

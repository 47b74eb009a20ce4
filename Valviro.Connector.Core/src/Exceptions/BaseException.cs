/*
 * Root connector exception carrying an error code, an HTTP status and optional extra fields and
 * response headers.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Valviro.Connector.Core.Exceptions
{
    public abstract class BaseException : Exception
    {
        public string Code { get; private set; }
        /// <summary>
        /// 500 unless a subclass overrides it.
        /// </summary>
        public virtual HttpStatusCode HttpStatus => HttpStatusCode.InternalServerError;
        public Dictionary<string, string> AdditionalFields { get; protected set; }
        /// <summary>
        /// Starts empty, unlike AdditionalFields, which stays null unless a subclass sets it.
        /// </summary>
        public Dictionary<string, string> AdditionalResponseHeaders { get; protected set; } = new Dictionary<string, string>();

        protected BaseException(string message, string code, Exception innerException = null)
            : base(message, innerException)
        {
            // A null code falls back to "unknown_error".
            Code = code ?? ErrorCodes.UnknownError;
        }
    }
}

/*
 * Signals a malformed HTTP response, with code malformed_http_response, and keeps the default 500
 * status.
 */
using System;

namespace Valviro.Connector.Core.Exceptions
{
    public class MalformedHttpResponseException : BaseException
    {
        public MalformedHttpResponseException(string message, Exception innerException = null)
            : base(message, ErrorCodes.MalformedHttpResponse, innerException) { }
    }
}

/*
 * Signals a failed outbound HTTP request, with code http_request_exception and status 503 Service
 * Unavailable.
 */
using System;
using System.Net;

namespace Valviro.Connector.Core.Exceptions
{
    public class ExternalHttpRequestException : BaseException
    {
        public override HttpStatusCode HttpStatus => HttpStatusCode.ServiceUnavailable;

        public ExternalHttpRequestException(string message, Exception innerException = null)
            : base(message, ErrorCodes.FailedHttpRequest, innerException) { }
    }
}

/*
 * Signals bad request parameters, with code invalid_connector_request_params and status 400;
 * ConnectorRequestMappingException derives from it.
 */
using System;
using System.Net;

namespace Valviro.Connector.Core.Exceptions
{
    public class InvalidConnectorRequestParamsException : BaseException
    {
        public override HttpStatusCode HttpStatus => HttpStatusCode.BadRequest;

        public InvalidConnectorRequestParamsException(string message, Exception innerException = null)
            : base(message, ErrorCodes.InvalidConnectorRequestParams, innerException) { }
    }
}

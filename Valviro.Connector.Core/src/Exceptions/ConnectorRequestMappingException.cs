/*
 * Wraps a failure to build a connector request; it inherits code invalid_connector_request_params
 * and status 400.
 */
using System;

namespace Valviro.Connector.Core.Exceptions
{
    public class ConnectorRequestMappingException : InvalidConnectorRequestParamsException
    {
        /// <summary>
        /// innerException must be non-null, because its Message is appended to the text.
        /// </summary>
        public ConnectorRequestMappingException(string connector, Exception innerException)
            : base($"Failed to construct {connector} request. {innerException.Message}",  innerException)
        {
        }
    }
}

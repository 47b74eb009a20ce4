/*
 * Reports an invalid connector configuration, with code invalid_connector_config and status 400.
 */
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Extensions;
using System.Net;

namespace Valviro.Connector.Core.Exceptions;

public class InvalidConnectorConfigException : BaseException
{
    /// <summary>
    /// For example, connector "demo", MerchantConfig and "bad URL" give "Invalid demo merchant
    /// configuration. bad URL".
    /// </summary>
    public InvalidConnectorConfigException(string connector, ConnectorConfigType configType, string validationErrorMessage)
        : base($"Invalid {connector} {configType.GetEnumDisplayName()} configuration. {validationErrorMessage}", ErrorCodes.InvalidConnectorConfig)
    {
    }

    public override HttpStatusCode HttpStatus => HttpStatusCode.BadRequest;
}

/*
 * Immutable record of a raw payload, its format and the names of fields to hide.
 */
using System.Collections.Generic;

namespace Valviro.Connector.Core.Actions;

/// <summary>
/// Tells readers whether Payload holds JSON or XML text.
/// </summary>
public enum ConnectorPayloadContentType
{
    Json,
    Xml
}

public class RawConnectorPayload
{
    public RawConnectorPayload(ConnectorPayloadContentType contentType, IEnumerable<string> fieldsToHide, string payload)
    {
        Payload = payload;
        ContentType = contentType;
        FieldsToHide = fieldsToHide;
    }

    public string Payload { get; }
    public IEnumerable<string> FieldsToHide { get; }
    public ConnectorPayloadContentType ContentType { get; }
}

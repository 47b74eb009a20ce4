/*
 * Shared response shapes: raw request and response payloads, and an action status.
 */
namespace Valviro.Connector.Core.Actions;

public interface IActionResponse
{
    RawConnectorPayload RawActionRequest { get; }
    RawConnectorPayload RawActionResponse { get; }
}

public interface IHasActionStatus
{
    Status ActionStatus { get; }
}

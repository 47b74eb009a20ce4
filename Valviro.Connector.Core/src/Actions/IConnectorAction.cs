namespace Valviro.Connector.Core.Actions;

/// <summary>
/// Marker shared by every action contract a plugin can implement.
/// </summary>
public interface IConnectorAction
{
}

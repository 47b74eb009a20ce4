namespace Valviro.Connector.Core.Actions;

/// <summary>
/// Typed form of the handler provider; `new` hides the untyped GetHandler with a typed one.
/// </summary>
public interface IActionHandlerProvider<out TAction> : IActionHandlerProvider where TAction : IConnectorAction
{
    new TAction GetHandler();
}

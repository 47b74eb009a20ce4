namespace Valviro.Connector.Core.Actions;

/// <summary>
/// Untyped handler provider, so a host can find and create resolvers without knowing the action type.
/// </summary>
public interface IActionHandlerProvider
{
    IConnectorAction GetHandler();
}

/// <summary>
/// Typed form of the handler provider; `new` hides the untyped GetHandler with a typed one.
/// </summary>
public interface IActionHandlerProvider<out TAction> : IActionHandlerProvider where TAction : IConnectorAction
{
    new TAction GetHandler();

    IConnectorAction IActionHandlerProvider.GetHandler() => GetHandler();
}

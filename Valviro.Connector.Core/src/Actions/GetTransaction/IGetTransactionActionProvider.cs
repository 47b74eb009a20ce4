namespace Valviro.Connector.Core.Actions.GetTransaction
{
    /// <summary>
    /// Resolver that hands the host this connector's IGetTransactionAction.
    /// </summary>
    public interface IGetTransactionActionProvider : IActionHandlerProvider<IGetTransactionAction>
    {
    }
}

namespace Valviro.Connector.Core.Actions.ProcessRefund
{
    /// <summary>
    /// Resolver that hands the host this connector's IProcessRefundAction.
    /// </summary>
    public interface IProcessRefundActionProvider : IActionHandlerProvider<IProcessRefundAction>
    {
    }
}

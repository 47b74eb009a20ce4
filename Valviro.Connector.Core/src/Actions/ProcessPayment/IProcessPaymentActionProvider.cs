namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    /// <summary>
    /// Resolver that hands the host this connector's IProcessPaymentAction.
    /// </summary>
    public interface IProcessPaymentActionProvider : IActionHandlerProvider<IProcessPaymentAction>
    {
    }
}

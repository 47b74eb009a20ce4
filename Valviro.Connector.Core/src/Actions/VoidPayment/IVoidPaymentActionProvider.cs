namespace Valviro.Connector.Core.Actions.VoidPayment
{
    /// <summary>
    /// Resolver that hands the host this connector's IVoidPaymentAction.
    /// </summary>
    public interface IVoidPaymentActionProvider : IActionHandlerProvider<IVoidPaymentAction>
    {
    }
}

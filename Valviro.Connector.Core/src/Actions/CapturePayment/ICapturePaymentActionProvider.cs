namespace Valviro.Connector.Core.Actions.CapturePayment
{
    /// <summary>
    /// Resolver that hands the host this connector's ICapturePaymentAction.
    /// </summary>
    public interface ICapturePaymentActionProvider : IActionHandlerProvider<ICapturePaymentAction>
    {
    }
}

/*
 * Contract for capturing a previously authorised payment, taking the request, the available
 * configuration and a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.CapturePayment
{
    public interface ICapturePaymentAction : IConnectorAction
    {
        Task<CapturePaymentResponse> CapturePaymentAsync(CapturePaymentRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

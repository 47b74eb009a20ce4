/*
 * Contract for voiding a payment by transaction ID and reference, returning status and the
 * provider's external payment ID.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.VoidPayment
{
    public interface IVoidPaymentAction : IConnectorAction
    {
        Task<VoidPaymentResponse> VoidPaymentAsync(VoidPaymentRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

/*
 * Contract for running a payment from order and payment details, returning status, next actions
 * such as 3DS, and external references.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    public interface IProcessPaymentAction : IConnectorAction
    {
        Task<ProcessPaymentResponse> ProcessPaymentAsync(ProcessPaymentRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

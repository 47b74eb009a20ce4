/*
 * Contract for building an external payment redirect from an order, payment details and success
 * and error URLs, returning a Url and status.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.ExternalPaymentRedirect
{
    public interface IExternalPaymentRedirectAction : IConnectorAction
    {
        Task<ExternalPaymentRedirectResponse> ProcessExternalPaymentRedirectAsync(ExternalPaymentRedirectRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

/*
 * Contract for refunding against a connector transaction ID with an optional amount and a
 * currency, returning the refund's status.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.ProcessRefund
{
    public interface IProcessRefundAction : IConnectorAction
    {
        Task<ProcessRefundResponse> ProcessRefundAsync(ProcessRefundRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

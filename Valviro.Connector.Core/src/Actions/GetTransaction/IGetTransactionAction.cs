/*
 * Contract for fetching a transaction's details by ID with the available configuration, returning
 * its status and raw payloads.
 */
using Valviro.Connector.Core.Configuration;
using System.Threading;
using System.Threading.Tasks;

namespace Valviro.Connector.Core.Actions.GetTransaction
{
    public interface IGetTransactionAction : IConnectorAction
    {
        Task<GetTransactionResponse> GetTransactionAsync(GetTransactionRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

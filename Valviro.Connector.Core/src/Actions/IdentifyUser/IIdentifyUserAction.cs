/*
 * Contract for identifying a user from a free-form JSON request with the available configuration,
 * returning status and raw payloads.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.IdentifyUser
{
    public interface IIdentifyUserAction : IConnectorAction
    {
        Task<IdentifyUserResponse> IdentifyUserAsync(IdentifyUserRequest request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

/*
 * Contract for an external SDK call; the request is an untyped object that the implementing
 * connector interprets itself.
 */
using System.Threading;
using System.Threading.Tasks;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.ExternalSdk
{
    public interface IExternalSdkAction : IConnectorAction
    {
        Task<ExternalSdkResponse> ExternalSdkAsync(object request, AvailableConnectorConfiguration configuration, CancellationToken cancellationToken);
    }
}

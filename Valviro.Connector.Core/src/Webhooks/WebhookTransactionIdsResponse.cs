/*
 * Transaction IDs from a webhook: the external ID, fixed at construction, and an optional,
 * settable Valviro ID.
 */
namespace Valviro.Connector.Core.Webhooks;

public class WebhookTransactionIdsResponse
{
    public WebhookTransactionIdsResponse(string externalTransactionId)
    {
        ExternalTransactionId = externalTransactionId;
    }

    public long? ValviroTransactionId { get; set; }
    public string ExternalTransactionId { get; }
}

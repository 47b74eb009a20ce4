/*
 * Handles provider notifications for this connector. Each public method parses the raw webhook
 * anew through TemplateWebhookParams.FromRawWebhook. The methods cover schema checking, extraction
 * of the provider id and the numeric platform transaction id, and status reporting. A status
 * counts as success only when it is in the success list.
 */
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Core.Webhooks;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Webhook;
using SignatureHelper = Valviro.Connector.Template.Helpers.SignatureHelper;

namespace Valviro.Connector.Template;

public class WebhookProcessor : IWebhookProcessor
{
    /// <summary>
    /// Holds the only status treated as success; any other status is reported as not successful.
    /// </summary>
    private readonly List<string> _successEventTypes = new List<string>
    {       
        TemplateConstants.SUCCESS_CAPTURED
    };
    /// <summary>
    /// Matching is by exact connector name on the webhook's source.
    /// </summary>
    public bool CanHandleWebhook(RawWebhook rawWebhook) => rawWebhook.SourceConnector == TemplateConstants.ConnectorName;

    public void ValidateWebhookSchema(RawWebhook rawWebhook)
    {
        var webhookParams = getWebhookData(rawWebhook);
        // The second item of the tuple returned by Validate decides the outcome; false leads to
        // InvalidWebhookSchemaException.
        var result = ValidateNotificationRequest(webhookParams, rawWebhook);
        if (!result)
        {
            throw new InvalidWebhookSchemaException("Template Schema is invalid");
        }
    }

    public WebhookTransactionIdsResponse GetTransactionIds(RawWebhook rawWebhook)
    {
        var webhookParams = getWebhookData(rawWebhook);

        return new WebhookTransactionIdsResponse(webhookParams.id)
        {
            ValviroTransactionId = long.Parse(webhookParams.reference.transaction)
        };
    }

    public GetWebhookStatusResponse GetWebhookStatus(RawWebhook rawWebhook)
    {
        var webhookParams = getWebhookData(rawWebhook);

        var isSuccess = IsSuccessEvent(webhookParams.status);
        // Joins card and customer ids with "&&"; a missing part leaves its side empty, so card c1
        // with no customer gives "c1&&".
        var cardInfo = $"{webhookParams?.card?.id}&&{webhookParams?.customer?.id}";

        return new GetWebhookStatusResponse(webhookParams.status, isSuccess, cardInfo);
    }
    
    /// <summary>
    /// Uses string equality, so the match is case-sensitive.
    /// </summary>
    private bool IsSuccessEvent(string connResponseStatus) => _successEventTypes.Contains(connResponseStatus);
    
    public void ValidateWebhookSignature(RawWebhook rawWebhook, WebhookConfig webhookConfig)
    {
        var isValid = true;
        if (!isValid)
        {
            throw new SignatureHelper.SignatureException("Template Signature is invalid");
        }
    }

    private TemplateWebhookParams getWebhookData(RawWebhook rawWebhook)
    {
        return TemplateWebhookParams.FromRawWebhook(rawWebhook);
    }

    private bool ValidateNotificationRequest(TemplateWebhookParams webhookParams, RawWebhook rawWebhook)
    {
        return webhookParams.Validate().Item2;
    }
}

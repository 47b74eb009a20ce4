namespace Valviro.Connector.Core.Webhooks
{
    /// <summary>
    /// Webhook handling a connector provides.
    /// </summary>
    public interface IWebhookProcessor
    {
        /// <summary>
        /// Whether this webhook can handle the given webhook
        /// </summary>
        /// <param name="rawWebhook">Generic Webhook object</param>
        bool CanHandleWebhook(RawWebhook rawWebhook);

        /// <summary>
        ///     Validate the schema of the webhook.
        /// </summary>
        /// <exception cref="InvalidWebhookSchemaException">Webhook schema is invalid.</exception>
        void ValidateWebhookSchema(RawWebhook rawWebhook);

        /// <summary>
        ///     Processes the raw webhook request and extracts the transaction ID associated with the webhook.
        ///     Note that it is the responsibility of the connector to validate the webhook schema if necessary.
        /// </summary>
        /// <param name="rawWebhook">Generic Webhook object</param>
        /// <returns><see cref="WebhookTransactionIdsResponse"/> object.</returns>
        WebhookTransactionIdsResponse GetTransactionIds(RawWebhook rawWebhook);

        /// <summary>
        ///     Parses the raw webhook request and extracts the transaction status associated with the webhook.
        ///     Note that it is the responsibility of the connector to validate the webhook schema if necessary.
        /// </summary>
        /// <param name="rawWebhook">Generic Webhook object</param>
        /// <returns><see cref="GetWebhookStatusResponse"/> object.</returns>
        GetWebhookStatusResponse GetWebhookStatus(RawWebhook rawWebhook);
        
        /// <summary>
        ///     Validates the signature for the provided webhook.
        /// </summary>
        /// <exception cref="InvalidWebhookSignatureException">Webhook signature is not valid.</exception>
        void ValidateWebhookSignature(RawWebhook rawWebhook, WebhookConfig webhookConfig);

    }
}

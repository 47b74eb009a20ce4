namespace Valviro.Connector.Template.Webhook
{
    /// <summary>
    /// One notification address per environment. Each ends in the connector name, matching
    /// TemplateConstants.ConnectorName.
    /// </summary>
    public static class WebhooksUrl
    {
        public const string BaseDevUrl = "https://notification.platform-dev.example/api/webhooks/Template";
        public const string BaseTestUrl = "https://notification.platform-test.example/api/webhooks/Template";
        public const string BaseSandboxUrl = "https://notification.platform-sand.example/api/webhooks/Template";
        public const string BaseProductionUrl = "https://notification.platform-prod.example/api/webhooks/Template";
    }
}

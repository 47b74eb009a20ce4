using Valviro.Connector.Core.Webhooks;
using Valviro.Connector.Template.Models;
using Valviro.Connector.Template.Models.Tokens;

namespace Valviro.Connector.Template.Webhook
{
    /// <summary>
    /// The charge object the provider posts to the charge's post url.
    /// </summary>
    public class TemplateWebhookParams
    {
        public string id { get; set; }

        public string status { get; set; }

        public Reference reference { get; set; }

        public CardTokenResponseObject card { get; set; }

        public Customer customer { get; set; }

        /// <summary>
        /// A webhook with no body gives empty params, which fail Validate.
        /// </summary>
        public static TemplateWebhookParams FromRawWebhook(RawWebhook rawWebhook)
        {
            return rawWebhook.TryCastBody<TemplateWebhookParams>() ?? new TemplateWebhookParams();
        }

        /// <summary>
        /// Item1 names the missing fields, Item2 is true when none is missing.
        /// </summary>
        public (string, bool) Validate()
        {
            var missing = new List<string>();
            if (string.IsNullOrEmpty(id)) missing.Add("id");
            if (string.IsNullOrEmpty(status)) missing.Add("status");
            if (!long.TryParse(reference?.transaction, out _)) missing.Add("reference.transaction");

            return (string.Join(",", missing), missing.Count == 0);
        }
    }
}

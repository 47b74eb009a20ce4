/*
 * Status parsed from a webhook. The name and success flag are fixed at construction, and the token
 * name is settable and defaults to an empty string.
 */
namespace Valviro.Connector.Core.Webhooks
{
    public class GetWebhookStatusResponse
    {
        public GetWebhookStatusResponse(string statusName, bool isSuccessStatus, string tokenName = "")
        {
            StatusName = statusName;
            IsSuccessStatus = isSuccessStatus;
            TokenName = tokenName;
        }

        public string StatusName { get;  }
        public bool IsSuccessStatus { get; }
        public string TokenName { get; set; }
    }
}

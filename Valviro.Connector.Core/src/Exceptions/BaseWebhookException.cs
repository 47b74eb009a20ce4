/*
 * Webhook validation exceptions with fixed codes for an invalid schema and an invalid signature;
 * they keep the inherited 500 status.
 */
namespace Valviro.Connector.Core.Exceptions
{
    public abstract class BaseWebhookException : BaseException
    {
        /// <summary>
        /// Takes the code before the message, the reverse of BaseException, and swaps them when
        /// calling the base constructor.
        /// </summary>
        protected BaseWebhookException(string code, string message)
            : base(message, code, null) { }
    }

    public class InvalidWebhookSchemaException : BaseWebhookException
    {
        public InvalidWebhookSchemaException(string reason)
            : base("invalid_webhook_schema", reason) { }
    }

    public class InvalidWebhookSignatureException : BaseWebhookException
    {
        public InvalidWebhookSignatureException(string reason)
            : base("invalid_webhook_signature", reason) { }
    }
}

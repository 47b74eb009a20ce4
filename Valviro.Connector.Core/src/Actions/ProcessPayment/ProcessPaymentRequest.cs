using Valviro.Connector.Core.Actions.PaymentMethods;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Entities;

namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    /// <summary>
    /// Everything a connector needs to take a payment.
    /// </summary>
    public class ProcessPaymentRequest
    {
        // Payment error url.
        // Required.
        public string ErrorUrl { get; set; }

        // Payment success url
        // Required.
        public string SuccessUrl { get; set; }
        public Order Order { get; set; }
        /// <summary>
        /// Defaults to true, so a payment is captured at once unless the caller sets it otherwise.
        /// </summary>
        public bool? CapturePayment { get; set; } = true;
        public int ProviderId { get; set; }

        public PaymentInfo Payment { get; set; }

        /// <summary>
        /// Gets the product ID, as attached from the order model.
        /// </summary>
        /// <returns>The product ID as an integer or null if product ID is unknown.</returns>
        public int? GetProductId() => Order?.GetProductId();
    }
}

using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Entities;

namespace Valviro.Connector.Core.Actions.ExternalPaymentRedirect
{
    /// <summary>
    /// Data for sending the customer to a provider page to pay.
    /// </summary>
    public class ExternalPaymentRedirectRequest
    {
        public Order Order { get; set; }
        // Payment error url.
        // Required.
        public string ErrorUrl { get; set; }
        // Payment success url
        // Required.
        public string SuccessUrl { get; set; }
        public PaymentInfo Payment { get; set; }

        /// <summary>
        /// Gets the product ID, as attached from the order model.
        /// </summary>
        public int? GetProductId() => Order.GetProductId();
    }
}

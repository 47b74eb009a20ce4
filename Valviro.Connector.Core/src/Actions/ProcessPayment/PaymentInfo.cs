/*
 * Payment details carried by payment and redirect requests: references, payment type, card or DCB
 * options and transaction flags.
 */
using Valviro.Connector.Core.Actions.PaymentMethods;
using Valviro.Connector.Core.Configuration;

namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    public class PaymentInfo
    {
        // Machine readable single-use payment reference.
        // required
        // Pattern = "[a-zA-Z0-9]{1,200}"
        // format = "uuid"
        public string Reference { get; set; }
        public string PassThrough { get; set; }
        public long ValviroTransactionId { get; set; }

        //Pattern = "[0-9]".
        public int PpfpmId { get; set; }
        public PaymentType? PaymentType { get; set; }
        public string PreviousPaymentId { get; set; }
        public PaymentMethodDcbOptions Dcb { get; set; }
        public PaymentMethodCardOptions Card { get; set; }

        /// <summary>
        /// Defaults to Single (3); a caller must assign null explicitly to leave it unset.
        /// </summary>
        public TransactionType? TransactionType { get; set; } = Configuration.TransactionType.Single;

        public bool MerchantInitiated { get; set; } = false;

        /// <summary>
        /// Nullable, but defaults to false rather than null.
        /// </summary>
        public bool? RequiresPin { get; set; } = false;
    }
}

namespace Valviro.Connector.Core.Actions.ProcessRefund
{
    /// <summary>
    /// Refund against an earlier transaction; a null Amount leaves the refund amount to the
    /// connector.
    /// </summary>
    public class ProcessRefundRequest
    {
        // Reason for a refund.
        public string Reason { get; set; }
        // Refund amount.
        public decimal? Amount { get; set; }
        // Refund currency in ISO 4217 format https://www.iso.org/iso-4217-currency-codes.html.
        // Pattern = "[A-Z]{3}". Required.
        public string Currency { get; set; }
        // The connector's transaction ID of the original transaction that RefundPayment will refund against.
        public string ConnectorTransactionId { get; set; }
    }
}

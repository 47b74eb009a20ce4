namespace Valviro.Connector.Core.Actions.CapturePayment
{
    /// <summary>
    /// Capture of an earlier authorised payment; a null Amount leaves the amount to the connector.
    /// </summary>
    public class CapturePaymentRequest
    {
        // The connector's transaction ID of the original authorised payment that CapturePayment will capture.
        public string TransactionId { get; set; }
        public decimal? Amount { get; set; }
        public string Currency { get; set; }
        public string CaptureType { get; set; }
        public string Reference { get; set; }
        public string Description { get; set; }
    }
}

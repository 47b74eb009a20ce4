namespace Valviro.Connector.Core.Actions.GetTransaction
{
    /// <summary>
    /// Identifies the transaction to look up.
    /// </summary>
    public class GetTransactionRequest
    {
        /// <summary>
        /// The transaction ID to fetch the transaction details for.
        /// </summary>
        public string TransactionId { get; set; }
    }
}

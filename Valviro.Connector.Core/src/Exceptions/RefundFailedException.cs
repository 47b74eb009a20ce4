/*
 * Exceptions for a failed refund and for a transaction that was not found; both name the connector
 * and the transaction ID.
 */
namespace Valviro.Connector.Core.Exceptions
{
    /// <summary>
    /// Keeps the inherited 500 status, with code refund_failed.
    /// </summary>
    public class RefundFailedException : BaseException
    {
        public RefundFailedException(string connector, string transactionId)
            : base($"The refund request for transaction {transactionId} failed to complete for connector {connector}.", ErrorCodes.RefundFailed)
        {
        }
    }

    public class TransactionNotFoundException : BaseException
    {
        /// <summary>
        /// 404 Not Found, with code transaction_not_found.
        /// </summary>
        public override System.Net.HttpStatusCode HttpStatus => System.Net.HttpStatusCode.NotFound;

        public TransactionNotFoundException(string connector, string transactionId)
            : base($"Transaction {transactionId} was not found for connector {connector}.", ErrorCodes.TransactionNotFound)
        {
        }
    }
}

/*
 * Transaction lookup result holding the transaction's ID and status.
 */
namespace Valviro.Connector.Core.Actions.GetTransaction
{
    public class GetTransactionResponse : IHasActionStatus, IActionResponse
    {
        public string Id { get; set; }
        public Status TransactionStatus { get; set; }

        /// <summary>
        /// ActionStatus is read-only and always mirrors TransactionStatus, so setting
        /// TransactionStatus sets both.
        /// </summary>
        public Status ActionStatus => TransactionStatus;

        public RawConnectorPayload RawActionRequest { get; set; }

        public RawConnectorPayload RawActionResponse { get; set; }
    }
}

namespace Valviro.Connector.Template.Models.Charge
{
    /// <summary>
    /// Charge returned by a charge, authorise or capture call: its id, result, 3-D Secure flag,
    /// the address the customer goes to next and the customer the card is saved under.
    /// </summary>
    public class ChargeResponse
    {
        public string id { get; set; }

        public Response response { get; set; }

        public bool threeDSecure { get; set; }

        public Transaction transaction { get; set; }

        public Customer customer { get; set; }
    }

    public class Transaction
    {
        /// <summary>
        /// Where the customer should go next.
        /// </summary>
        public string url { get; set; }
    }
}

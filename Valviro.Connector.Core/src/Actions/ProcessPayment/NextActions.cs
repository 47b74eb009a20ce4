using Valviro.Connector.Core.Extensions;

namespace Valviro.Connector.Core.Actions.ProcessPayment
{
    /// <summary>
    /// 3DS step the customer may need to complete.
    /// </summary>
    public class ThreeDS
    {
        // URL where the consumer should go to.
        public string Url { get; set; }

        // Flag if 3ds action is required to finish the transaction.
        // Apply only for 3ds 2.2 transactions.
        //
        // Required: false.        
        public bool Required { get; set; }
    }

    /// <summary>
    /// Further steps needed after a payment; null when none are needed.
    /// </summary>
    public class NextActions
    {
        public ThreeDS ThreeDS { get; set; }
    }
}

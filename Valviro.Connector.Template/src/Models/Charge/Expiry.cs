using System;

namespace Valviro.Connector.Template.Models.Charge
{
    /// <summary>
    /// Expiry window of a charge: period counts units of type, so period 30 with type MINUTES means
    /// thirty minutes.
    /// </summary>
    public class Expiry
    {
        /// <summary>
        /// Expiry time of the payment.
        /// </summary>
        public int period { get; set; }

        /// <summary>
        /// Attribute to determine the expirytime metric. 
        /// Metrics supported are MINUTES, HOURS, DAYS , MONTHS
        /// </summary>
        public string type { get; set; }
    }
}

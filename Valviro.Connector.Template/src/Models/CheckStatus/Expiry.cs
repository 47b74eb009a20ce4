using System;

namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Expiry window reported by a status check: period counts units of type, e.g. 2 with DAYS.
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

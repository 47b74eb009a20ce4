/*
 * Transaction kinds with fixed numeric values 0 to 8. EnumMember values give the display text; for
 * example, Recurrent shows as "Recurring payment".
 */
using System;
using System.Runtime.Serialization;

namespace Valviro.Connector.Core.Configuration
{
    public enum TransactionType
    {
        /// <summary>
        /// Unknown is 0, which is default(TransactionType); NotSet is a separate member, 8.
        /// </summary>
        [EnumMember(Value = "Unknown")] Unknown = 0,
        [EnumMember(Value = "Internal")] Internal = 1,
        [EnumMember(Value = "Recurring payment")] Recurrent = 2,
        [EnumMember(Value = "Single Payment")] Single = 3,
        [EnumMember(Value = "Refund - Single payment")] SingleRefund = 4,
        [EnumMember(Value = "Partial refund")] PartialRefund = 5,
        [EnumMember(Value = "Reserved Recurring")] RecurringReserved = 6,
        [EnumMember(Value = "Reserved Single Payment")] SingleReserved = 7,
        [EnumMember(Value = "Not Set")] NotSet = 8
    }
}

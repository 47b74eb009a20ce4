using System.Runtime.Serialization;

namespace Valviro.Connector.Core.Configuration
{
    /*Payment/paymentSessions,
      Required for connectorSession

      Pattern = "[0-9]".

      connectorSession:
      Direct Debit = 1,
      Debit card = 2,
      Digital wallet = 3,
      Apple Pay = 4

      paymentSession:
      DCB = 0,
      Direct Debit = 1,
      Debit/Credit card = 2,
      Wallet = 3,
      Apple Pay = 4
      Bank Transfer = 5
      Buy Now Pay Later = 6
    */
    public enum PaymentType
    {
        /// <summary>
        /// Numeric values are part of the contract; renumbering changes the meaning of stored or
        /// sent values.
        /// </summary>
        [EnumMember(Value = "DCB")]
        DCB = 0,

        [EnumMember(Value = "Direct Debit")]
        DD = 1,

        [EnumMember(Value = "Debit/Credit Card")]
        CARD = 2,

        [EnumMember(Value = "Wallet")]
        WALLET = 3,

        [EnumMember(Value = "Apple Pay")]
        APPLE = 4,

        [EnumMember(Value = "Bank Transfer")]
        BANK = 5,

        [EnumMember(Value = "Buy Now Pay Later")]
        BNPL = 6
    }
}

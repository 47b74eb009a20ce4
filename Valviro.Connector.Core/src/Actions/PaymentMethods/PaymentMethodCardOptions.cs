using System.ComponentModel;
using Newtonsoft.Json;

namespace Valviro.Connector.Core.Actions.PaymentMethods;

/// <summary>
/// Card details for a card payment; these are sensitive fields.
/// </summary>
public class PaymentMethodCardOptions
{
    // The cvv code of the card.
    public string CVV { get; set; }

    // The name of the cardholder.
    public string CardHolder { get; set; }

    // The number of the card.
    public string CardNumber { get; set; }

    // Flag for enable 3DS for merchants
    //
    // Required for the general case: false
    [DefaultValue(false)]
    [JsonProperty("threeDS")]
    public bool ThreeDsEnabled { get; set; }

    /// Expiry month of the card.
    /// Required for card payments.
    /// Pattern = "[0-9]{2}".
    public int ExpiryMonth { get; set; }
    /// <summary>
    /// Format of the year, two or four digits, is not fixed by this type.
    /// </summary>
    public int ExpiryYear { get; set; }
}

namespace Valviro.Connector.Core.Actions.PaymentMethods;

/// <summary>
/// Options specific to direct carrier billing payments.
/// </summary>
public class PaymentMethodDcbOptions
{
    // DFP 2 pin code.
    //
    // Required: false
    public string Pin { get; set; }

    // Network code for DCB payments.
    // Pattern = "[0-9]{1,4}".
    // Required for DCB payments.
    public string Mx { get; set; }
}

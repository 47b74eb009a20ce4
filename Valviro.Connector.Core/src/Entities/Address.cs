/*
 * Postal address fields shared by BillingAddress and ShippingAddress, which add no members of
 * their own.
 */
namespace Valviro.Connector.Core.Entities;

public class Address
{
    public string City { get; set; }
    public string Line1 { get; set; }
    public string Line2 { get; set; }
    public string State { get; set; }
    public string Country { get; set; }
    public string Postcode { get; set; }
}

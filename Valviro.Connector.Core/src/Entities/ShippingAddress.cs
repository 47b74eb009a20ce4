/*
 * Shipping-specific address type for Order; it adds nothing to Address.
 */
namespace Valviro.Connector.Core.Entities;

public class ShippingAddress : Address
{
}

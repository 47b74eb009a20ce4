/*
 * Product reference whose Id is returned by Order.GetProductId.
 */
namespace Valviro.Connector.Core.Entities;

public class ValviroProduct
{
    // Identifier.
    public int Id { get; set; }
}

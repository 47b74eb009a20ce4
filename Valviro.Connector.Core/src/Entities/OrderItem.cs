namespace Valviro.Connector.Core.Entities;

/// <summary>
/// Single order line; Price is per unit, so a line total is Price times Quantity, e.g. 2 at 4.50 is
/// 9.00.
/// </summary>
public class OrderItem
{
    // International Article Number (EAN) or the embedded barcode in a product‘s optical
    // machine-readable representation.
    public string UPC { get; set; }

    // Item name.
    public string Title { get; set; }

    // Item quantity.
    public int Quantity { get; set; }

    // Item price per unit.
    public decimal Price { get; set; }

    // Image URL for the item
    public string ImageUrl { get; set; }

    // Item currency in ISO 4217 format https://www.iso.org/iso-4217-currency-codes.html.
    // Pattern = "[A-Z]{3}".
    public string Currency { get; set; }

    // Item reference.
    public string Reference { get; set; }
}

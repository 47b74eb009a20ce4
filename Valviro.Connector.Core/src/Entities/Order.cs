using System.Collections.Generic;

namespace Valviro.Connector.Core.Entities;

/// <summary>
/// Order data passed to payment and redirect actions; the nullable amounts stay null when not
/// supplied.
/// </summary>
public class Order
{
    // Discount of order or error of not calculated discount %.
    public decimal? Discount { get; set; }
    public string Description { get; set; }

    // Total amount of the order.
    public decimal TotalAmount { get; set; }

    // Total amount of taxes.
    public decimal? TaxAmount { get; set; }

    // Total shipping amount.
    public decimal? ShippingAmount { get; set; }

    // Order currency in ISO 4217 format https://www.iso.org/iso-4217-currency-codes.html.
    // Pattern = "[A-Z]{3}".
    public string Currency { get; set; }
    public Customer Customer { get; set; }
    public BillingAddress BillingAddress { get; set; }
    public ShippingAddress ShippingAddress { get; set; }
    /// <summary>
    /// Starts as an empty list, so an order without items is never null here unless reassigned.
    /// </summary>
    public List<OrderItem> Items { get; set; } = new();
    public ValviroProduct ValviroProduct { get; set; }

    /// <summary>
    ///     Gets the product ID, as attached from the order model.
    /// </summary>
    /// <returns>The product ID as an integer or null if product ID is unknown.</returns>
    public int? GetProductId() => this.ValviroProduct?.Id;
}

/*
 * Customer contact and identity details attached to an Order; every field is a plain string with
 * no validation here.
 */
namespace Valviro.Connector.Core.Entities;

public class Customer
{
    public string Email { get; set; }
    public string Phone { get; set; }
    public string LastName { get; set; }
    public string FirstName { get; set; }
    // Ip address of the customer
    public string IpAddress { get; set; }
}

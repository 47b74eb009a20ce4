/*
 * Holds a string code and its message, both unset by default.
 */
namespace Valviro.Connector.Template.Models.Charge
{
    public class Response
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}

/*
 * Mirrors the charge Response shape: a string code plus message.
 */
namespace Valviro.Connector.Template.Models.CheckStatus
{
    public class Response
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}

/*
 * One error entry pairing a string code with a description.
 */
namespace Valviro.Connector.Template.Models.Common
{
    public class Error
    {
        public string code { get; set; }

        public string description { get; set; }
    }
}

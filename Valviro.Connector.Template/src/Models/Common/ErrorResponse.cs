/*
 * Holds an Error array plus an HTTP code stored as text.
 */
namespace Valviro.Connector.Template.Models.Common
{
    public class ErrorResponse
    {
        public Error[] errors { get; set; }

        public string http_code { get; set; }
    }
}

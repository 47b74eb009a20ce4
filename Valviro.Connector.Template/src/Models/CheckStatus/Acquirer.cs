namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Acquirer result nested inside a status check response.
    /// </summary>
    public class Acquirer
    {
        public Response1 response { get; set; }
    }

    public class Response1
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}

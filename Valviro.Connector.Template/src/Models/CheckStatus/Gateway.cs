namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Gateway result nested inside a status check response.
    /// </summary>
    public class Gateway
    {
        public Response2 response { get; set; }
    }

    public class Response2
    {
        public string code { get; set; }

        public string message { get; set; }
    }
}

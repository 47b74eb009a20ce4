namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Charge as returned by a status check: the merchant reference it was made with and its result.
    /// </summary>
    public class CheckStatusResponse
    {
        public Reference reference { get; set; }

        public Response response { get; set; }
    }
}

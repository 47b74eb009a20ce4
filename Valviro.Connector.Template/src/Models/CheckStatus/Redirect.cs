namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Redirect as reported by a status check, including its terminal status.
    /// </summary>
    public class Redirect
    {
        /// <summary>
        /// Terminal status ( Final status before a webhook is sent).
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// Redirect url ( As set in payment request).
        /// </summary>
        public string url { get; set; }
    }
}

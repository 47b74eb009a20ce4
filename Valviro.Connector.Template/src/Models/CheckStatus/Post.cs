namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Post webhook as reported by a status check, including its status.
    /// </summary>
    public class Post
    {
        /// <summary>
        /// Terminal status ( Final status before a webhook is sent).
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// Merchant post url ( As set in payment request).
        /// </summary>
        public string url { get; set; }
    }
}

namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Metadata echoed back by a status check.
    /// </summary>
    public class Metadata
    {
        /// <summary>
        /// Unique identifier for the request. Sometimes referred to also as a reference.
        /// </summary>
        public string udf1 { get; set; }
    }
}

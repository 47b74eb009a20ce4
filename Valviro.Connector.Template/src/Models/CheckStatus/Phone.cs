namespace Valviro.Connector.Template.Models.CheckStatus
{
    /// <summary>
    /// Phone as reported by a status check, with no JSON attributes.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Country code for phone number.
        /// </summary>
        public string country_code { get; set; }

        /// <summary>
        /// Phone number.
        /// </summary>
        public string number { get; set; }
    }
}

namespace Valviro.Connector.Template.Models
{
    /// <summary>
    /// Plain address fields with no JSON attributes, so they serialize under their own lower-case
    /// property names; every field may be left null.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Optional. The country of the address.
        /// </summary>
        public string country { get; set; }

        /// <summary>
        /// Optional. The city of the address.
        /// </summary>
        public string city { get; set; }

        /// <summary>
        /// Optional. The avenue of the address.
        /// </summary>
        public string avenue { get; set; }

        /// <summary>
        /// Optional. The street of the address.
        /// </summary>
        public string street { get; set; }

        /// <summary>
        /// Optional. The first line of the address.
        /// </summary>
        public string line1 { get; set; }
    }
}

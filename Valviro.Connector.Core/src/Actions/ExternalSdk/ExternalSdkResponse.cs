namespace Valviro.Connector.Core.Actions.ExternalSdk
{
    /// <summary>
    /// Result of an SDK call; it has no action status.
    /// </summary>
    public class ExternalSdkResponse : IActionResponse
    {
        /// <summary>
        ///     Optimal short reference of payment. required: false
        /// </summary>
        public object Content { get; set; }
        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}

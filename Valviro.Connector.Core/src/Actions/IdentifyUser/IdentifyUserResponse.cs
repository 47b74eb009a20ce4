namespace Valviro.Connector.Core.Actions.IdentifyUser
{
    /// <summary>
    /// Result of identifying a user, with the raw exchange for auditing.
    /// </summary>
    public class IdentifyUserResponse : IHasActionStatus, IActionResponse
    {
        /// <summary>
        ///     Optimal short reference of payment. required: false
        /// </summary>
        public object Content { get; set; }
        public Status ActionStatus { get; set; }
        public RawConnectorPayload RawActionRequest { get; set; }
        public RawConnectorPayload RawActionResponse { get; set; }
    }
}

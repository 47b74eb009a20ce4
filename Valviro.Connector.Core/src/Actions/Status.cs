/*
 * Code and message pair used as an action or transaction status.
 */
namespace Valviro.Connector.Core.Actions
{
    public class Status
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }
}

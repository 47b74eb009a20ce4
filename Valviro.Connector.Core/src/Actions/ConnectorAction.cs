/*
 * Lists the actions a connector can support. Each EnumMember value is the display text that
 * GetEnumDisplayName returns, so CapturePayment renders as "Capture Payment".
 */
using System.Runtime.Serialization;

namespace Valviro.Connector.Core.Actions;

public enum ConnectorAction
{
    [EnumMember(Value = "External SDK")] ExternalSdk,

    [EnumMember(Value = "Identify User")] IdentifyUser,

    [EnumMember(Value = "Get Transaction")]
    GetTransaction,

    [EnumMember(Value = "Process Payment")]
    ProcessPayment,

    [EnumMember(Value = "Process Refund")] ProcessRefund,

    [EnumMember(Value = "Capture Payment")]
    CapturePayment,

    [EnumMember(Value = "Void Payment")] VoidPayment,

    [EnumMember(Value = "External Payment Redirect")]
    ExternalPaymentRedirect
}

/*
 * Machine-readable error code strings that the exception types assign to BaseException.Code.
 */
namespace Valviro.Connector.Core.Exceptions
{
    /// <summary>
    /// The fields are static readonly rather than const, so they cannot appear in attribute
    /// arguments or switch case labels.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// BaseException uses this when no code is given.
        /// </summary>
        public static readonly string UnknownError = "unknown_error";
        public static readonly string InvalidConnectorRequestParams = "invalid_connector_request_params";
        public static readonly string InvalidConnectorConfig = "invalid_connector_config";
        public static readonly string MissingConnectorConfig = "missing_connector_config";
        public static readonly string TransactionNotFound = "transaction_not_found";
        public static readonly string RefundFailed = "refund_failed";
        public static readonly string FailedHttpRequest = "http_request_exception";
        public static readonly string MalformedHttpResponse = "malformed_http_response";
        public static readonly string BadRequest = "bad_request";
    }
}

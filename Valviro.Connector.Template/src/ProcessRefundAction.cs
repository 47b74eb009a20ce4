/*
 * Refunds a payment through the provider's refund endpoint. ProcessRefundAsync validates that the
 * merchant configuration holds the secret key. It maps the refund request to a provider command
 * and POSTs it as JSON with a bearer secret to the environment's refund URL. The reply is parsed
 * as a RefundResponse, mapped back, and given the platform request and parsed reply as raw
 * payloads.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.ProcessRefund;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Models.Refunds;
using Newtonsoft.Json;
using RestSharp;
using Environment = Valviro.Connector.Template.Helpers.Environment;
using Mapper = Valviro.Connector.Template.Helpers.Mapper;

namespace Valviro.Connector.Template;

public class ProcessRefundAction : IProcessRefundAction
{
    /// <summary>
    /// Static, so shared by all instances and set to the same constants by each constructor; used
    /// for the validation call.
    /// </summary>
    private static string _connectorName;
    private static string _secretKey;
    private RestClient? connClient { get; set; }

    public ProcessRefundAction()
    {
        _connectorName = TemplateConstants.ConnectorName;
        _secretKey = TemplateConstants.SecretKey;
    }

    public async Task<ProcessRefundResponse> ProcessRefundAsync(ProcessRefundRequest request,
        AvailableConnectorConfiguration configuration, CancellationToken cancellationToken)
    {
        // Validation is inside this try, so a missing secret key also comes back as a
        // GenericConnectorException with code "500".
        try
        {
            var validator = new DefaultConnectorConfigurationValidator();
            validator.ValidateMerchantConfig(_connectorName, configuration, new[] {_secretKey});

            var command = Mapper.Map(request);

            var connRequest = new RestRequest(Method.POST);
            connRequest.AddHeader("content-type", TemplateConstants.JsonType);
            connRequest.AddHeader("Authorization", "Bearer " + configuration.MerchantConfiguration[TemplateConstants.SecretKey]);
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new OrderedContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };
            connClient = new RestClient(Environment.GetEnvironmentUrl(RefundUrl.BaseProductionUrl,
                RefundUrl.BaseSandboxUrl));
            // Nulls are left out and property order is fixed by the resolver before the body is
            // attached.
            var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
            connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
            var connResponse = await connClient.ExecuteAsync(connRequest, cancellationToken);
            // The body is parsed into the provider model first, and Mapper.Map converts it to the
            // platform refund response.
            var response = JsonConvert.DeserializeObject<RefundResponse>(connResponse.Content);
            var resp = Mapper.Map(response);

            // The raw request records the platform request, not the JSON body that was actually
            // sent.
            resp.RawActionRequest =
                new RawConnectorPayload(ConnectorPayloadContentType.Json, Array.Empty<string>(),
                    JsonConvert.SerializeObject(request));
            resp.RawActionResponse =
                new RawConnectorPayload(ConnectorPayloadContentType.Json,
                    Array.Empty<string>(), JsonConvert.SerializeObject(response));

            return resp;
        }
        catch (Exception e)
        {
            // Only the original message is kept; the status code is always "500" whatever failed.
            throw new GenericConnectorException(e.Message, "500"); 
        }
    }

    /// <summary>
    /// Gives the platform a new ProcessRefundAction on every call.
    /// </summary>
    public class ProcessRefundActionResolver : IProcessRefundActionProvider
    {
        public IProcessRefundAction GetHandler()
        {
            return new ProcessRefundAction();
        }
    }
}

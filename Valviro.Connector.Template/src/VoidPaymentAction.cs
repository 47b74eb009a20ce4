/*
 * Cancels an uncaptured payment through the provider's void endpoint. VoidPaymentAsync checks that
 * the merchant configuration holds the secret key. It maps the void request to a provider command
 * and POSTs it as JSON with a bearer secret to the environment's void URL. The reply is parsed as
 * a VoidResponse, mapped to the platform response, and given the platform request and parsed reply
 * as raw payloads.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.VoidPayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Models.Void;
using Newtonsoft.Json;
using RestSharp;
using Environment = Valviro.Connector.Template.Helpers.Environment;
using Mapper = Valviro.Connector.Template.Helpers.Mapper;

namespace Valviro.Connector.Template;

public class VoidPaymentAction : IVoidPaymentAction
{
    /// <summary>
    /// Static and shared by all instances; each constructor writes the same constants, which the
    /// validator reads.
    /// </summary>
    private static string _connectorName;
    private static string _secretKey;
    private RestClient? connClient { get; set; }

    public VoidPaymentAction()
    {
        _connectorName = TemplateConstants.ConnectorName;
        _secretKey = TemplateConstants.SecretKey;
    }

    public async Task<VoidPaymentResponse> VoidPaymentAsync(VoidPaymentRequest request,
        AvailableConnectorConfiguration configuration, CancellationToken cancellationToken)
    {
        try
        {
            // Being inside the try, a validation failure is also turned into a
            // GenericConnectorException with code "500".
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
            // The void base URL is chosen between production and sandbox by
            // Environment.GetEnvironmentUrl.
            connClient = new RestClient(Environment.GetEnvironmentUrl(VoidUrl.BaseProductionUrl,
                VoidUrl.BaseSandboxUrl));
            var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
            connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
            var connResponse = await connClient.ExecuteAsync(connRequest, cancellationToken);
            // The reply text is parsed into the provider's void model, which Mapper.Map turns into
            // the platform response.
            var response = JsonConvert.DeserializeObject<VoidResponse>(connResponse.Content);
            var resp = Mapper.Map(response);

            resp.RawActionRequest =
                new RawConnectorPayload(ConnectorPayloadContentType.Json, Array.Empty<string>(),
                    JsonConvert.SerializeObject(request));
            // Built from the parsed VoidResponse, so reply fields that model lacks do not appear
            // here.
            resp.RawActionResponse =
                new RawConnectorPayload(ConnectorPayloadContentType.Json,
                    Array.Empty<string>(), JsonConvert.SerializeObject(response));

            return resp;
        }
        catch (Exception e)
        {
            // Whatever step failed, the caller sees code "500" with the original message.
            throw new GenericConnectorException(e.Message, "500"); 
        }
    }

    public class VoidPaymentActionResolver : IVoidPaymentActionProvider
    {
        public IVoidPaymentAction GetHandler()
        {
            return new VoidPaymentAction();
        }
    }
}

/*
 * Looks up one transaction's current state at the payment provider. GetTransactionAsync first
 * checks that the merchant configuration holds the secret key. It then sends a bearer-authorised
 * GET to the environment's charge base URL with the transaction id appended as the last path
 * segment. The reply is parsed as a CheckStatusResponse and mapped with Mapper.Map, and the
 * platform request and parsed reply are attached as raw payloads.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.GetTransaction;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Models.Charge;
using Valviro.Connector.Template.Models.CheckStatus;
using Newtonsoft.Json;
using RestSharp;
using Environment = Valviro.Connector.Template.Helpers.Environment;
using Mapper = Valviro.Connector.Template.Helpers.Mapper;

namespace Valviro.Connector.Template;

public class GetTransactionAction : IGetTransactionAction
{
    /// <summary>
    /// Static and rewritten with the same constants by every constructor; read below as the name
    /// and required key for validation.
    /// </summary>
    private static string _connectorName;
    private static string _secretKey;
    private RestClient? connRestClient { get; set; }

    public GetTransactionAction()
    {
        _connectorName = TemplateConstants.ConnectorName;
        _secretKey = TemplateConstants.SecretKey;
    }

    public async Task<GetTransactionResponse> GetTransactionAsync(GetTransactionRequest request,
        AvailableConnectorConfiguration configuration, CancellationToken cancellationToken)
    {
        var validator = new DefaultConnectorConfigurationValidator();
        // Runs before any HTTP work, so a merchant configuration lacking the secret key stops the
        // call early.
        validator.ValidateMerchantConfig(_connectorName, configuration, new[] {_secretKey});

        var connRequest = new RestRequest(Method.GET);
        connRequest.AddHeader("content-type", TemplateConstants.JsonType);
        connRequest.AddHeader("Authorization", "Bearer " + configuration.MerchantConfiguration[TemplateConstants.SecretKey]);
        var url = Environment.GetEnvironmentUrl(ChargeUrl.BaseProductionUrl,
            ChargeUrl.BaseSandboxUrl);
        // The id becomes a path segment: for base B and TransactionId 42 the client targets B/42.
        url = $"{url}/{request.TransactionId}";
        connRestClient = new RestClient(url);
        var connResponse = await connRestClient.ExecuteAsync(connRequest, cancellationToken);
        // There is no catch in this method, so exceptions from validation, parsing or mapping
        // reach the caller as they are.
        var response = JsonConvert.DeserializeObject<CheckStatusResponse>(connResponse.Content);
        var resp = Mapper.Map(response);

        // A GET has no body, so the serialized platform request stands in as the raw request.
        resp.RawActionRequest =
            new RawConnectorPayload(ConnectorPayloadContentType.Json, Array.Empty<string>(),
                JsonConvert.SerializeObject(request));
        resp.RawActionResponse =
            new RawConnectorPayload(ConnectorPayloadContentType.Json,
                Array.Empty<string>(), JsonConvert.SerializeObject(response));

        return resp;
    }

    public class GetTransactionActionResolver : IGetTransactionActionProvider
    {
        public IGetTransactionAction GetHandler()
        {
            return new GetTransactionAction();
        }
    }
}

/*
 * Takes a card payment in two provider calls. ProcessPaymentAsync validates the merchant secret
 * and copies it into a TemplateConfiguration. It then branches on the transaction type. Both the
 * recurrent and single paths first POST a mapped command to the token URL to get a
 * CardTokenResponse. ChargeAsync then combines that token with the request and POSTs it either to
 * the charge URL, when capture is requested, or to the authorise URL. The resulting ChargeResponse
 * is mapped to the platform response, which gets the platform request and its content as raw
 * payloads.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Models.Charge;
using Valviro.Connector.Template.Models.Configuration;
using Valviro.Connector.Template.Models.Tokens;
using Newtonsoft.Json;
using RestSharp;
using Environment = Valviro.Connector.Template.Helpers.Environment;

namespace Valviro.Connector.Template;

public class ProcessPaymentAction : IProcessPaymentAction
{
    private static string _connectorName;
    private static string _secretKey;
    private RestClient? connRestClient { get; set; }
    /// <summary>
    /// Set afresh on each ProcessPaymentAsync call from the validated merchant configuration and
    /// passed down to the helper methods.
    /// </summary>
    private TemplateConfiguration _connectorConfig { get; set; }

    public ProcessPaymentAction()
    {
        _connectorName = TemplateConstants.ConnectorName;
        _secretKey = TemplateConstants.SecretKey;
    }

    public async Task<ProcessPaymentResponse> ProcessPaymentAsync(ProcessPaymentRequest request,
        AvailableConnectorConfiguration configuration, CancellationToken cancellationToken)
    {
        var validator = new DefaultConnectorConfigurationValidator();
        // This sits outside any try, so a validation failure reaches the caller without the "500"
        // wrapping used below.
        validator.ValidateMerchantConfig(_connectorName, configuration, new[] {_secretKey});

        _connectorConfig = new TemplateConfiguration() {SecretKey = configuration.MerchantConfiguration[_secretKey]};
        
        // Kept as the result when the transaction type matches neither case, so such requests
        // return an empty response that still gets raw payloads.
        var response = new ProcessPaymentResponse();

        switch (request.Payment.TransactionType)
        {
            case TransactionType.Recurrent:
                // Recurrent payments go through the path that also marks the charge as recurring.
                response = await ExecuteRecurrentPaymentAsync(request, _connectorConfig, cancellationToken);
                break;
            case TransactionType.Single:
                response = await ExecuteSinglePaymentAsync(request, _connectorConfig, cancellationToken);
                break;
        }

        response.RawActionRequest =
            new RawConnectorPayload(ConnectorPayloadContentType.Json, Array.Empty<string>(),
                JsonConvert.SerializeObject(request));
        response.RawActionResponse =
            new RawConnectorPayload(ConnectorPayloadContentType.Json,
                Array.Empty<string>(), JsonConvert.SerializeObject(response.Content)); 

        return response;
    }

    /// <summary>
    /// First step of a recurrent payment: obtain a card token, then charge with isRecurring set to
    /// true.
    /// </summary>
    private async Task<ProcessPaymentResponse> ExecuteRecurrentPaymentAsync(ProcessPaymentRequest request,
        TemplateConfiguration configuration, CancellationToken cancellationToken)
    {
        try
        {
            var command = Mapper.MapRecurringPayment(request);

            var connRequest = new RestRequest(Method.POST);
            connRequest.AddHeader("content-type", TemplateConstants.JsonType);
            connRequest.AddHeader("Authorization", "Bearer " + configuration.SecretKey);
            // Unlike the single path, default values such as 0 and false are also left out of this
            // token request.
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new OrderedContractResolver(),
                DefaultValueHandling = DefaultValueHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore
            };
                
            // The token call goes to the token base URL for the current environment, not to the
            // charge URL.
            connRestClient = new RestClient(Environment.GetEnvironmentUrl(TokenUrl.BaseProductionUrl,
                TokenUrl.BaseSandboxUrl));
            var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
            connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
            var connResponse = await connRestClient.ExecuteAsync(connRequest, cancellationToken);
            // The parsed token reply goes straight into ChargeAsync, where Mapper.MapCharge joins
            // it with the request.
            var resp = JsonConvert.DeserializeObject<CardTokenResponse>(connResponse.Content);
            
            var chargeResponse = await ChargeAsync(resp, request, configuration,
                cancellationToken, true);

            return Mapper.Map(chargeResponse);
        }
        catch (Exception e)
        {
            // A GenericConnectorException thrown by ChargeAsync is caught here too and wrapped
            // again with the same message and "500".
            throw new GenericConnectorException(e.Message, "500");
        }
    }

    /// <summary>
    /// Same two-step flow as the recurrent path, but the charge uses the default isRecurring of
    /// false.
    /// </summary>
    private async Task<ProcessPaymentResponse> ExecuteSinglePaymentAsync(ProcessPaymentRequest request,
        TemplateConfiguration configuration, CancellationToken cancellationToken)
    {
        try
        
        {   
            var command = Mapper.MapSinglePayment(request);

            var connRequest = new RestRequest(Method.POST);
            connRequest.AddHeader("content-type", TemplateConstants.JsonType);
            connRequest.AddHeader("Authorization", "Bearer " + configuration.SecretKey);
            // Only nulls are dropped here; default values stay in the single-payment token
            // request.
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new OrderedContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };
                
            connRestClient = new RestClient(Environment.GetEnvironmentUrl(TokenUrl.BaseProductionUrl,
                TokenUrl.BaseSandboxUrl));
            var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
            connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
            var connResponse = await connRestClient.ExecuteAsync(connRequest, cancellationToken);
            var resp = JsonConvert.DeserializeObject<CardTokenResponse>(connResponse.Content);
            
            // isRecurring is omitted, so the charge command is built as non-recurring.
            var chargeResponse = await ChargeAsync(resp, request, configuration,
                cancellationToken);

            return Mapper.Map(chargeResponse);
        }
        catch (Exception e)
        {
            throw new GenericConnectorException(e.Message, "500");
        }
    }

    
    /// <summary>
    /// Make charge request, capturing the payment or only authorising it
    /// </summary>
    /// <exception cref="GenericConnectorException"></exception>
    public async Task<ChargeResponse> ChargeAsync(CardTokenResponse cardToken, ProcessPaymentRequest request,
        TemplateConfiguration configuration, CancellationToken cancellationToken, bool isRecurring = false)
    {
        try
        {
            // The command is built from both the platform request and the token reply, with
            // isRecurring passed through to the mapper.
            var command = Mapper.MapCharge(request, cardToken, isRecurring);

            var connRequest = new RestRequest(Method.POST);
            connRequest.AddHeader("content-type", TemplateConstants.JsonType);
            connRequest.AddHeader("Authorization", "Bearer " + configuration.SecretKey);
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new OrderedContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };
            // Only an explicit true captures at once; false or null send the same command to the
            // authorise URL instead.
            if (request.CapturePayment == true)
                connRestClient =
                    new RestClient(Environment.GetEnvironmentUrl(ChargeUrl.BaseProductionUrl,
                        ChargeUrl.BaseSandboxUrl));
            else
                connRestClient =
                    new RestClient(Environment.GetEnvironmentUrl(AuthoriseUrl.BaseProductionUrl,
                        AuthoriseUrl.BaseSandboxUrl)); 
            
            var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
            connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
            var connResponse = await connRestClient.ExecuteAsync(connRequest, cancellationToken);
            // The parsed reply is returned unmapped, and the calling path turns it into a platform
            // response.
            var resp = JsonConvert.DeserializeObject<ChargeResponse>(connResponse.Content);

            return resp;
        }
        catch (Exception e)
        {
            // Failures leave as GenericConnectorException with code "500", which the calling path
            // then wraps again.
            throw new GenericConnectorException(e.Message, "500");
        }
    }

    /// <summary>
    /// Gives the platform a new ProcessPaymentAction for each request.
    /// </summary>
    public class ProcessPaymentActionResolver : IProcessPaymentActionProvider
    {
        public IProcessPaymentAction GetHandler()
        {
            return new ProcessPaymentAction();
        }
    }
}

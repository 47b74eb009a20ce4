/*
 * Captures a previously authorised charge with the payment provider over REST. CapturePaymentAsync
 * maps the platform request to a provider command with Mapper.MapCapture. It then POSTs that
 * command as JSON, with a bearer secret taken from the merchant configuration, to the charge base
 * URL. The reply is parsed into a ChargeResponse and mapped back with Mapper.MapCaptureResponse.
 * Both the sent JSON and the parsed reply are attached as raw payloads. The nested resolver hands
 * the platform a fresh instance for each request.
 */
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.CapturePayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Models.Charge;
using Newtonsoft.Json;
using RestSharp;
using Environment = Valviro.Connector.Template.Helpers.Environment;

namespace Valviro.Connector.Template;


    public class CapturePaymentAction : ICapturePaymentAction
    {
        /// <summary>
        /// Static, so every instance shares these; each constructor writes the same constants
        /// again.
        /// </summary>
        private static string _connectorName;
        private static string _secretKey;
        /// <summary>
        /// Replaced with a new client on every call, so it carries no state between captures.
        /// </summary>
        private RestClient connRestClient { get; set; }

        public CapturePaymentAction()
        {
            _connectorName = TemplateConstants.ConnectorName;
            _secretKey = TemplateConstants.SecretKey;
        }

        public async Task<CapturePaymentResponse> CapturePaymentAsync(CapturePaymentRequest request,
            AvailableConnectorConfiguration configuration, CancellationToken cancellationToken)
        {
            try
            {
                var command = Mapper.MapCapture(request);
                 
                var connRequest = new RestRequest(Method.POST);
                connRequest.AddHeader("content-type", TemplateConstants.JsonType);
                connRequest.AddHeader("Authorization", "Bearer " + configuration.MerchantConfiguration[TemplateConstants.SecretKey]);
                var settings = new JsonSerializerSettings
                {
                    ContractResolver = new OrderedContractResolver(),
                    NullValueHandling = NullValueHandling.Ignore
                };
                
                // The base URL is picked by Environment.GetEnvironmentUrl between the production
                // and sandbox charge URLs, so the same code serves both.
                connRestClient =
                    new RestClient(Environment.GetEnvironmentUrl(ChargeUrl.BaseProductionUrl,
                        ChargeUrl.BaseSandboxUrl));
                // Nulls are left out and the resolver fixes property order; the exact string built
                // here is both sent and stored as the raw request below.
                var json = JsonConvert.SerializeObject(command, Formatting.Indented, settings);
                connRequest.AddParameter(TemplateConstants.JsonType, json, ParameterType.RequestBody);
                var connResponse = await connRestClient.ExecuteAsync(connRequest, cancellationToken);
                // The reply body is parsed into the provider model before mapping, so the mapper
                // only ever sees typed fields.
                var response = JsonConvert.DeserializeObject<ChargeResponse>(connResponse.Content);
                var resp = Mapper.MapCaptureResponse(response);

                resp.RawActionRequest = new RawConnectorPayload(ConnectorPayloadContentType.Json,
                    Array.Empty<string>(), json);
                // This re-serializes the parsed ChargeResponse, not the body text, so it holds
                // only the fields that model captured.
                resp.RawActionResponse = new RawConnectorPayload(ConnectorPayloadContentType.Json,
                    Array.Empty<string>(), JsonConvert.SerializeObject(response));
                
                return resp;
                
            }
            catch (Exception e)
            {
                // Any failure in the block, including HTTP, parsing or mapping, leaves as
                // GenericConnectorException with code "500", and only the message is passed on.
                throw new GenericConnectorException(e.Message, "500");
            }
        }

        /// <summary>
        /// Called by the platform to obtain a handler, and it builds a new action on each call.
        /// </summary>
        public class CapturePaymentActionResolver : ICapturePaymentActionProvider
        {
            public ICapturePaymentAction GetHandler()
            {
                return new CapturePaymentAction();
            }
        }
    }

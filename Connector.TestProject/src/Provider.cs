/*
 * Shared fixture for the whole test project. It builds the merchant configuration and the card
 * payment request that the tests reuse. It also makes payments through the Template's
 * ProcessPayment resolver, and it reads charges directly from the StubServer without going through
 * the connector.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using ProviderStub;
using Valviro.Connector.Core.Actions.PaymentMethods;
using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Entities;
using Valviro.Connector.Template;

namespace Connector.TestProject;

/// <summary>
/// Starts the provider stand-in on a free loopback port for the whole test run and points the
/// template at it through CONNECTOR_BASE_URL.
/// </summary>
[TestClass]
public class Provider
{
    private static WebApplication _stub;
    /// <summary>
    /// A single client for the run, used only by ChargeAsync.
    /// </summary>
    private static readonly HttpClient Http = new();

    public static string BaseUrl { get; private set; }

    [AssemblyInitialize]
    public static async Task StartAsync(TestContext context)
    {
        _stub = await StubServer.StartAsync("http://127.0.0.1:0");
        // With port 0 the real port is known only once the server has started, so the bound
        // address is read back from Urls.
        BaseUrl = _stub.Urls.First();
        // The variable is process-wide, so RuleTests' environment test also sees this address.
        System.Environment.SetEnvironmentVariable("CONNECTOR_BASE_URL", BaseUrl);
    }

    [AssemblyCleanup]
    public static async Task StopAsync() => await _stub.StopAsync();

    /// <summary>
    /// The default key is the same one ChargeAsync sends. Passing "" gives an empty SecretKey,
    /// which lets the tests check that actions refuse it.
    /// </summary>
    public static AvailableConnectorConfiguration Config(string secretKey = "sk_test") => new()
    {
        MerchantConfiguration = new() { { "SecretKey", secretKey } },
        ProductConfiguration = new()
    };

    /// <summary>
    /// The card has a non-empty number and CVV, because the StubServer refuses to tokenise a card
    /// lacking either. The default transaction id is 28001.
    /// </summary>
    public static ProcessPaymentRequest PaymentRequest(bool capture, long transactionId = 28001) => new()
    {
        SuccessUrl = "https://shop.example/success",
        CapturePayment = capture,
        Order = new Order
        {
            TotalAmount = 25, Currency = "AED", Description = "T-Shirt",
            Customer = new Customer { Email = "jo@shop.example", FirstName = "Jo" }
        },
        Payment = new PaymentInfo
        {
            ValviroTransactionId = transactionId,
            Card = new PaymentMethodCardOptions
                { CardNumber = "4299999999999999", CVV = "100", CardHolder = "J. Smith", ExpiryMonth = 1, ExpiryYear = 39 }
        }
    };

    /// <summary>
    /// This goes through the resolver, as the host does, with the default configuration and no
    /// cancellation token.
    /// </summary>
    public static Task<ProcessPaymentResponse> PayAsync(bool capture, long transactionId = 28001) =>
        new ProcessPaymentAction.ProcessPaymentActionResolver().GetHandler()
            .ProcessPaymentAsync(PaymentRequest(capture, transactionId), Config(), default);

    /// <summary>
    /// The provider's whole charge object, as it posts it in a webhook.
    /// </summary>
    public static async Task<JObject> ChargeAsync(string id)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, $"{BaseUrl}/v2/charges/{id}");
        // The StubServer only checks that some non-empty Bearer key is present.
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", "sk_test");
        var response = await Http.SendAsync(request);
        // Error replies are parsed as well, so an unknown id gives the errors object; indexing
        // "status" on it then gives null rather than an exception.
        return JObject.Parse(await response.Content.ReadAsStringAsync());
    }
}

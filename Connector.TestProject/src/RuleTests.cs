/*
 * Checks the rules kept outside a successful flow. These cover which configuration keys the
 * validator demands, how actions refuse missing keys or malformed requests, and what the webhook
 * processor accepts. They also cover the error code and HTTP status each exception carries, how
 * request helpers read optional keys, and how the environment name picks addresses. Expiry dates
 * and snake case formatting are checked too. Tests that pay or void run against the StubServer
 * that Provider starts for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using Valviro.Connector.Core.Actions.CapturePayment;
using Valviro.Connector.Core.Actions.IdentifyUser;
using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Actions.ProcessRefund;
using Valviro.Connector.Core.Actions.VoidPayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Entities;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Core.Webhooks;
using Valviro.Connector.Template;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Template.Helpers.SignatureHelper;
using Environment = Valviro.Connector.Template.Helpers.Environment;

namespace Connector.TestProject;

[TestClass]
public class RuleTests
{
    [TestMethod]
    public void ValidatorReportsEveryMissingOrEmptyKeyAndTheAvailableOnes()
    {
        var validator = new DefaultConnectorConfigurationValidator();
        var configuration = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new() { { "SecretKey", "" }, { "Other", "x" } },
            ProductConfiguration = new() { { "ProductKey", "p" } }
        };

        // SecretKey is present but empty and MerchantId is absent, so both are reported in the
        // order asked for; Other has a value and passes.
        var e = Assert.ThrowsExactly<MissingConnectorConfigException>(() =>
            validator.ValidateMerchantConfig("Template", configuration, new[] { "SecretKey", "MerchantId", "Other" }));

        Assert.AreEqual("The config keys `SecretKey,MerchantId` are either missing from the Template merchant configuration or empty.", e.Message);
        // availableFields lists every key the merchant configuration holds, including the empty
        // one, as a JSON array string.
        Assert.AreEqual("[\"SecretKey\",\"Other\"]", e.AdditionalFields["availableFields"]);
        Assert.AreEqual(ErrorCodes.MissingConnectorConfig, e.Code);
        // There is no assert: the call must simply not throw when each requested key has a value.
        validator.ValidateProductConfig("Template", configuration, new[] { "ProductKey" });
        // A key present only in the merchant configuration does not satisfy a product check, and
        // the message then names the product configuration.
        StringAssert.Contains(Assert.ThrowsExactly<MissingConnectorConfigException>(() =>
            validator.ValidateProductConfig("Template", configuration, new[] { "Other" })).Message, "Template product configuration");
    }

    [TestMethod]
    public async Task ActionsGivenNoSecretKeyAreRefused()
    {
        // An empty SecretKey makes the payment action throw the configuration exception.
        await Assert.ThrowsExactlyAsync<MissingConnectorConfigException>(() => new ProcessPaymentAction()
            .ProcessPaymentAsync(Provider.PaymentRequest(true), Provider.Config(""), default));
        // With no merchant keys at all, the capture action is expected to throw
        // GenericConnectorException, and ThrowsExactly rejects any subclass.
        await Assert.ThrowsExactlyAsync<GenericConnectorException>(() => new CapturePaymentAction()
            .CapturePaymentAsync(new CapturePaymentRequest { TransactionId = "chg_1" },
                new AvailableConnectorConfiguration { MerchantConfiguration = new() }, default));
    }

    [TestMethod]
    public async Task MalformedRequestsEndInGenericConnectorException()
    {
        var recurring = Provider.PaymentRequest(true);
        recurring.Payment.TransactionType = TransactionType.Recurrent;
        recurring.Payment.PreviousPaymentId = "card_1";
        // The recurring payment refers to a PreviousPaymentId the StubServer never issued.
        await Assert.ThrowsExactlyAsync<GenericConnectorException>(() =>
            new ProcessPaymentAction().ProcessPaymentAsync(recurring, Provider.Config(), default));

        var payment = await Provider.PayAsync(true);
        // The refund request names a captured charge but carries no amount.
        var e = await Assert.ThrowsExactlyAsync<GenericConnectorException>(() => new ProcessRefundAction()
            .ProcessRefundAsync(new ProcessRefundRequest { ConnectorTransactionId = payment.ExternalPaymentId, Currency = "AED" },
                Provider.Config(), default));
        // Code is compared as the string "500".
        Assert.AreEqual("500", e.Code);
    }

    [TestMethod]
    public async Task VoidOfACapturedChargeFails()
    {
        // true captures at once, so the charge is never AUTHORIZED and the StubServer refuses to
        // void it.
        var payment = await Provider.PayAsync(true);

        var response = await new VoidPaymentAction().VoidPaymentAsync(
            new VoidPaymentRequest { TransactionId = payment.ExternalPaymentId }, Provider.Config(), default);

        // The failure comes back as a status code instead of an exception, and the charge is left
        // as it was.
        Assert.AreEqual("FAILED", response.ActionStatus.Code);
        Assert.AreEqual("CAPTURED", (string)(await Provider.ChargeAsync(payment.ExternalPaymentId))["status"]);
    }

    [TestMethod]
    public void WebhookProcessorRefusesWhatItCannotRead()
    {
        var processor = new WebhookProcessor();
        // Json.NET's parser accepts the single-quoted JSON used here.
        var body = JObject.Parse("{'id':'chg_1','status':'AUTHORIZED','reference':{'transaction':'42'},'card':{'id':'card_1'},'customer':{'id':'cus_1'}}");

        // A webhook from any other source connector is refused, whatever its body.
        Assert.IsFalse(processor.CanHandleWebhook(new RawWebhook("Other") { Body = body }));
        var status = processor.GetWebhookStatus(new RawWebhook("Template") { Body = body });
        // An AUTHORIZED charge does not count as a successful webhook.
        Assert.IsFalse(status.IsSuccessStatus);
        // TokenName joins the card id and the customer id with &&, card first.
        Assert.AreEqual("card_1&&cus_1", status.TokenName);

        // A webhook with no body must be refused, just like one with missing fields.
        Assert.ThrowsExactly<InvalidWebhookSchemaException>(() => processor.ValidateWebhookSchema(new RawWebhook("Template")));
        // The first body lacks id; the second has a reference.transaction that does not parse as a
        // long.
        foreach (var broken in new[] { "{'status':'CAPTURED','reference':{'transaction':'42'}}", "{'id':'chg_1','status':'CAPTURED','reference':{'transaction':'abc'}}" })
        {
            Assert.ThrowsExactly<InvalidWebhookSchemaException>(() =>
                processor.ValidateWebhookSchema(new RawWebhook("Template") { Body = JObject.Parse(broken) }));
        }
    }

    [TestMethod]
    public void ExceptionsCarryTheirCodeAndHttpStatus()
    {
        var notFound = new TransactionNotFoundException("Template", "chg_1");
        // Comparing tuples checks the error code and the HTTP status in one assert.
        Assert.AreEqual((ErrorCodes.TransactionNotFound, HttpStatusCode.NotFound), (notFound.Code, notFound.HttpStatus));
        var mapping = new ConnectorRequestMappingException("Template", new FormatException("bad"));
        Assert.AreEqual((ErrorCodes.InvalidConnectorRequestParams, HttpStatusCode.BadRequest), (mapping.Code, mapping.HttpStatus));
        // The inner exception's message is appended after the connector-specific text and a space.
        Assert.AreEqual("Failed to construct Template request. bad", mapping.Message);
        var config = new InvalidConnectorConfigException("Template", ConnectorConfigType.ProductConfig, "Bad key.");
        Assert.AreEqual((ErrorCodes.InvalidConnectorConfig, HttpStatusCode.BadRequest), (config.Code, config.HttpStatus));
        Assert.AreEqual("Invalid Template product configuration. Bad key.", config.Message);
        Assert.AreEqual(HttpStatusCode.ServiceUnavailable, new ExternalHttpRequestException("down").HttpStatus);
        Assert.AreEqual(HttpStatusCode.InternalServerError, new RefundFailedException("Template", "chg_1").HttpStatus);
        // The test expects a null inner exception to be accepted, with the code falling back to
        // UnknownError.
        Assert.AreEqual(ErrorCodes.UnknownError, new GenericConnectorException("oops", null).Code);
    }

    [TestMethod]
    public void RequestHelpersReadTheirKeys()
    {
        var identify = new IdentifyUserRequest { Content = JObject.Parse("{'productId': 7, 'ppfpmId': 'abc'}") };
        Assert.AreEqual(7, identify.GetProductId());
        Assert.IsNull(identify.GetPpfpmId());
        // An absent productId gives null rather than throwing.
        Assert.IsNull(new IdentifyUserRequest { Content = new JObject() }.GetProductId());

        // A request with no Order gives null; with an order, the id comes from its ValviroProduct.
        Assert.IsNull(new ProcessPaymentRequest().GetProductId());
        Assert.AreEqual(93, new ProcessPaymentRequest { Order = new Order { ValviroProduct = new ValviroProduct { Id = 93 } } }.GetProductId());
        // A webhook with no body casts to null.
        Assert.IsNull(new RawWebhook("Template").TryCastBody<Dictionary<string, string>>());
    }

    [TestMethod]
    public void EnvironmentChoosesTheAddresses()
    {
        // The variable is process-wide, so the earlier value is kept here and restored in finally
        // for later tests.
        var before = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
        try
        {
            System.Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Production");
            // CONNECTOR_BASE_URL, set by Provider, replaces the scheme and host of the chosen
            // address, so only the path /v2/prod remains.
            Assert.AreEqual(Provider.BaseUrl + "/v2/prod", Environment.GetEnvironmentUrl("https://connector/v2/prod", "https://connector/v2/sandbox"));
            Assert.AreEqual("https://notification.prod.example/api/webhooks/Template", Environment.GetWebhookEnvironmentUrl());
            System.Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "production");
            // The test expects the environment name to be case-sensitive: lower-case production
            // gets the sandbox address.
            Assert.AreEqual(Provider.BaseUrl + "/v2/sandbox", Environment.GetEnvironmentUrl("https://connector/v2/prod", "https://connector/v2/sandbox"));
            System.Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "SandBox");
            // SandBox picks the sand notification host.
            Assert.AreEqual("https://notification.sand.example/api/webhooks/Template", Environment.GetWebhookEnvironmentUrl());
            System.Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "staging");
            // staging gives the test notification host.
            Assert.AreEqual("https://notification.test.example/api/webhooks/Template", Environment.GetWebhookEnvironmentUrl());
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", before);
        }
    }

    [TestMethod]
    public void TextHelpersFormatTheirInput()
    {
        // A four-digit year keeps its last two digits, followed by the month padded to two digits:
        // 2027 and 5 give 2705.
        Assert.AreEqual("2705", ExpiryDateHelper.BuildExpiryDate(2027, 5));
        // A two-digit year is used as given: 27 and 11 give 2711.
        Assert.AreEqual("2711", ExpiryDateHelper.BuildExpiryDate(27, 11));
        // Each capital after the first gets an underscore in front of it, and the result is lower
        // case.
        Assert.AreEqual("card_number", "CardNumber".ToSnakeCase());
        // A single capital gets no underscore and stays upper case.
        Assert.AreEqual("A", "A".ToSnakeCase());
    }
}

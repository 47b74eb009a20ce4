/*
 * Tests the connector's transaction lookup, webhook processing, payment and refund actions by
 * creating charges through the Provider helper or the payment action, running connector code on
 * them and, in three of the five tests, comparing the outcome with what Provider.ChargeAsync reads
 * back. Every action call gets the same configuration shape: a merchant dictionary holding only
 * SecretKey, an empty product dictionary and a null provider configuration. Asynchronous actions
 * are started with Task.Run and waited on with .Result, so the synchronous test methods block
 * until the call finishes and any failure surfaces as an AggregateException.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Template;
using Valviro.Connector.Template.Helpers;
using Valviro.Connector.Core.Webhooks;

namespace Connector.TestProject;

/// <summary>
/// Holds no fields, so nothing carries over between the test methods inside this class.
/// </summary>
[TestClass]
public class GetTransactionActionTests
{
    [TestMethod]
    public void GetTransactionAsyncTest()
    {
        // The asserts below pair false with an AUTHORIZED result, unlike the true passed in
        // TestWebhook, which ends CAPTURED; the number comes back as the transaction Id, so
        // 280088888 is expected as the string "280088888".
        var payment = Provider.PayAsync(false, 280088888).Result;
        var action = new GetTransactionAction();

        // Looks the charge up by the payment's ExternalPaymentId, not by the number passed to
        // PayAsync.
        var transRequest = new Valviro.Connector.Core.Actions.GetTransaction.GetTransactionRequest
        {
            TransactionId = payment.ExternalPaymentId
        };
        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };

        var transResponse = System.Threading.Tasks.Task.Run(async () => await action.GetTransactionAsync(transRequest, config, default)).Result;

        Assert.AreEqual("280088888", transResponse.Id);
        // A lookup of an uncaptured charge is expected to report code "000" on TransactionStatus
        // and the message AUTHORIZED on ActionStatus, two separate objects on the response.
        Assert.AreEqual("000", transResponse.TransactionStatus.Code);
        Assert.AreEqual("AUTHORIZED", transResponse.ActionStatus.Message);
    }

    [TestMethod]
    public void TestWebhook()
    {
        // Passing true gives a charge that the webhook later reports as CAPTURED; 28003178 is
        // expected back as the ValviroTransactionId read from the body.
        var payment = Provider.PayAsync(true, 28003178).Result;
        // The charge as read back becomes the webhook body, so the processor is fed the same JSON
        // shape that ChargeAsync returns.
        var body = Provider.ChargeAsync(payment.ExternalPaymentId).Result;
        // Body carries the parsed JSON and RawRequestContent its text form, both taken from the
        // same object so they agree; the query string is empty and only a Content-Type header is
        // set.
        var rawWebHook = new RawWebhook(TemplateConstants.ConnectorName)
        {
            Body = body,
            RawRequestContent = body.ToString(),
            RawQueryParamsStr = "",
            Headers = new(){
                    { "Content-Type", "application/json" }
            }
        };

        var procWebHook = new WebhookProcessor();

        // The processor calls run in sequence: recognise, validate schema, validate signature,
        // then read ids and status. Neither Validate result is checked, so those steps pass as
        // long as they complete without an exception, and the signature check uses a default
        // WebhookConfig.
        Assert.IsTrue(procWebHook.CanHandleWebhook(rawWebHook));
        procWebHook.ValidateWebhookSchema(rawWebHook);
        procWebHook.ValidateWebhookSignature(rawWebHook, new WebhookConfig());
        var ids = procWebHook.GetTransactionIds(rawWebHook);
        Assert.AreEqual(payment.ExternalPaymentId, ids.ExternalTransactionId);
        // The L suffix keeps the expected value a long.
        Assert.AreEqual(28003178L, ids.ValviroTransactionId);
        var status = procWebHook.GetWebhookStatus(rawWebHook);
        Assert.AreEqual("CAPTURED", status.StatusName);
        Assert.IsTrue(status.IsSuccessStatus);
        // TokenName is the card id and ExternalTokenReference joined with "&&";
        // ProcessRecurringPaymentAsyncTest builds PreviousPaymentId in the same form, so together
        // the two tests pin this format on both sides.
        Assert.AreEqual($"{body["card"]["id"]}&&{payment.ExternalTokenReference}", status.TokenName);
    }

    [TestMethod]
    public void ProcessSinglePaymentAsyncTest()
    {
        // Builds a merchant-initiated single card payment with CapturePayment false, so the action
        // should only authorize; of its ids, only ValviroTransactionId is checked again below.
        var processPaymentRequest = new Valviro.Connector.Core.Actions.ProcessPayment.ProcessPaymentRequest
        {
            ErrorUrl = "https://shop.example/callback",
            SuccessUrl = "https://shop.example/callback",
            Order = new Valviro.Connector.Core.Entities.Order
            {
                Discount = 0,
                Description = "TestProd",
                TotalAmount = 10.00M,
                TaxAmount = 1.50M,
                ShippingAmount = 0M,
                Currency = "AED",
                Customer = new Valviro.Connector.Core.Entities.Customer
                {
                    Email = "customer@shop.example",
                    Phone = null,
                    LastName = null,
                    FirstName = "test",
                    IpAddress = "::1"
                },
                BillingAddress = null,
                ShippingAddress = null,
                Items = new(),
                ValviroProduct = new Valviro.Connector.Core.Entities.ValviroProduct
                {
                    Id = 93000160
                }
            },

            ProviderId = 1003,

            Payment = new Valviro.Connector.Core.Actions.ProcessPayment.PaymentInfo
            {
                PaymentType = PaymentType.CARD,
                TransactionType = TransactionType.Single,
                Reference = "28008888",
                PassThrough = "Testttt",
                ValviroTransactionId = 299999999,
                PpfpmId = 261,
                MerchantInitiated = true,
                PreviousPaymentId = "299999999",
                Dcb = new Valviro.Connector.Core.Actions.PaymentMethods.PaymentMethodDcbOptions
                {
                    Pin = null,
                    Mx = null
                },
                RequiresPin = false,
                Card = new Valviro.Connector.Core.Actions.PaymentMethods.PaymentMethodCardOptions
                {
                    CVV = "100",
                    CardHolder = "X Y",
                    CardNumber = "4299999999999999",
                    ThreeDsEnabled = true,
                    ExpiryMonth = 1,
                    ExpiryYear = 39
                }
            },
            CapturePayment = false
        };

        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };


        var action = new ProcessPaymentAction();

        var response = System.Threading.Tasks.Task.Run(async () => await action.ProcessPaymentAsync(processPaymentRequest, config, default)).Result;

        // Code "000" with message AUTHORIZED matches CapturePayment false.
        Assert.AreEqual("000", response.ActionStatus.Code);
        Assert.AreEqual("AUTHORIZED", response.ActionStatus.Message);
        // Reads the charge back to confirm it is held as AUTHORIZED and that ValviroTransactionId
        // 299999999 was stored as reference.transaction, in text form.
        var charge = Provider.ChargeAsync(response.ExternalPaymentId).Result;
        Assert.AreEqual("AUTHORIZED", (string)charge["status"]);
        Assert.AreEqual("299999999", (string)charge["reference"]["transaction"]);
    }

    [TestMethod]
    public void ProcessRecurringPaymentAsyncTest()
    {
        // Makes a captured charge first so that a card id and token reference exist for the
        // recurring payment to reuse.
        var earlier = Provider.PayAsync(true).Result;
        var savedCardId = Provider.ChargeAsync(earlier.ExternalPaymentId).Result["card"]["id"];
        // A recurrent payment whose PreviousPaymentId is "{card id}&&{token reference}" from the
        // earlier charge, with CapturePayment true. ValviroTransactionId 2999999999 is above
        // int.MaxValue (2147483647), so the read-back below also checks that the id passes through
        // as a wider integer.
        var processPaymentRequest = new Valviro.Connector.Core.Actions.ProcessPayment.ProcessPaymentRequest
        {
            ErrorUrl = "https://shop.example/callback",
            SuccessUrl = "https://shop.example/callback",
            Order = new Valviro.Connector.Core.Entities.Order
            {
                Discount = 0,
                Description = "TestProd",
                TotalAmount = 10.00M,
                TaxAmount = 1.50M,
                ShippingAmount = 0M,
                Currency = "AED",
                Customer = new Valviro.Connector.Core.Entities.Customer
                {
                    Email = "customer@shop.example",
                    Phone = null,
                    LastName = null,
                    FirstName = "test",
                    IpAddress = "::1"
                },
                BillingAddress = null,
                ShippingAddress = null,
                Items = new(),
                ValviroProduct = new Valviro.Connector.Core.Entities.ValviroProduct
                {
                    Id = 93000160
                }
            },

            ProviderId = 1003,

            Payment = new Valviro.Connector.Core.Actions.ProcessPayment.PaymentInfo
            {
                PaymentType = PaymentType.CARD,
                TransactionType = TransactionType.Recurrent,
                Reference = "28008085",
                PassThrough = "Testttt",
                ValviroTransactionId = 2999999999,
                PpfpmId = 261,
                MerchantInitiated = true,
                PreviousPaymentId = $"{savedCardId}&&{earlier.ExternalTokenReference}",
                Dcb = new Valviro.Connector.Core.Actions.PaymentMethods.PaymentMethodDcbOptions
                {
                    Pin = null,
                    Mx = null
                },
                RequiresPin = false,
                Card = new Valviro.Connector.Core.Actions.PaymentMethods.PaymentMethodCardOptions
                {
                    CVV = "100",
                    CardHolder = "X Y",
                    CardNumber = "4299999999999999",
                    ThreeDsEnabled = true,
                    ExpiryMonth = 1,
                    ExpiryYear = 39
                }
            },
            CapturePayment = true
        };

        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };


        var action = new ProcessPaymentAction();

        var response = System.Threading.Tasks.Task.Run(async () => await action.ProcessPaymentAsync(processPaymentRequest, config, default)).Result;

        // Expects a CAPTURED charge with a new id, while the read-back shows the same card id, so
        // the payment reused the earlier card instead of returning the first charge.
        Assert.AreEqual("000", response.ActionStatus.Code);
        Assert.AreEqual("CAPTURED", response.ActionStatus.Message);
        Assert.AreNotEqual(earlier.ExternalPaymentId, response.ExternalPaymentId);
        var charge = Provider.ChargeAsync(response.ExternalPaymentId).Result;
        // savedCardId is a JToken, so ToString gives its text for comparison with the string cast
        // of the new charge's card id.
        Assert.AreEqual(savedCardId.ToString(), (string)charge["card"]["id"]);
        Assert.AreEqual("2999999999", (string)charge["reference"]["transaction"]);
    }

    [TestMethod]
    public void TestRefund()
    {
        // A captured charge (true) is the refund target, referenced by its ExternalPaymentId.
        var payment = Provider.PayAsync(true).Result;
        var processRefundRequest = new Valviro.Connector.Core.Actions.ProcessRefund.ProcessRefundRequest
        {
            Amount = 52.50M,
            //NOTE, refund must be less than the originally payment.
            Currency = "AED",
            Reason = "Bad Service",
            ConnectorTransactionId = payment.ExternalPaymentId      //NOTE: the "ConnectorTransactionId" is the charge id from the response of a successful, captured payment.
        };

        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };


        var action = new ProcessRefundAction();

        var response = System.Threading.Tasks.Task.Run(async () => await action.ProcessRefundAsync(processRefundRequest, config, default)).Result;

        // The refund action reports success as the code "SUCCESS", not the "000" used by the
        // payment and lookup actions.
        Assert.AreEqual("SUCCESS", response.ActionStatus.Code);
        // The charge was created in this test, so the first refunds entry is expected to be the
        // one just made; its amount is cast to decimal and must equal the requested 52.50.
        Assert.AreEqual(52.50M, (decimal)Provider.ChargeAsync(payment.ExternalPaymentId).Result["refunds"][0]["amount"]);
    }
}

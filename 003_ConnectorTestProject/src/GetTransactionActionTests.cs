using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Template;
using Valviro.Connector.Core.Webhooks;

namespace Connector.TestProject;

[TestClass]
public class GetTransactionActionTests
{
    [TestMethod]
    public void GetTransactionAsyncTest()
    {
        var action = new GetTransactionAction();

        var transRequest = new Valviro.Connector.Core.Actions.GetTransaction.GetTransactionRequest
        {
            TransactionId = "280088888"
        };
        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };

        var transResponse = System.Threading.Tasks.Task.Run(async () => await action.GetTransactionAsync(transRequest, config, default)).Result;

        Assert.Fail();
    }

    [TestMethod]
    public void TestWebhook()
    {
        var rawWebHook = new RawWebhook(TemplateConstants.ConnectorName)
        {
            Body = null,
            RawRequestContent = "",
            RawQueryParamsStr = "",

            //mada webhook
            Headers = new(){
                    { "Content-Type", "application/x-www-form-urlencoded; charset=utf-8" },
                    { "Accept-Encoding", "gzip,deflate" },
                    { "Host", "webhook-relay.example" },
                    { "User-Agent", "Apache-HttpClient/4.5.12 (Java/1.8.0_352)" },
                    { "Content-Length", "485" },
                    { "X-Forwarded-For", "203.0.113.10" },
                    { "X-Forwarded-Proto", "https" }
            },
            QueryParams = new(){
                    {"amount", "3450"},
                    {"response_code", "10078"},
                    {"card_number", "444000******0010"},
                    {"signature", "4d3ed34bd65edd8a0f3fc0e7661d0626a94d0122455f66a41cd47fafdb921af9"},
                    {"merchant_identifier", "MERCHANT_ID_PLACEHOLDER"},
                    {"access_code", "ACCESS_CODE_PLACEHOLDER"},
                    {"order_description", "Valviro T-Shirts"},
                    {"payment_option", "VISA"},
                    {"expiry_date", "3901"},
                    {"customer_ip", "::1"},
                    {"language", "en"},
                    {"eci", "ECOMMERCE"},
                    {"fort_id", "169996200009755966"},
                    {"command", "PURCHASE"},
                    {"response_message", "failed to check fraud screen"},
                    {"merchant_reference", "28003178"},
                    {"customer_email", "test@test.com"},
                    {"currency", "SAR"},
                    {"status", "10"}
            }
        };

        var procWebHook = new WebhookProcessor();

        try
        {
            procWebHook.ValidateWebhookSchema(rawWebHook);
            Assert.IsTrue(true);
        }
        catch (Exception ex)
        {
            Assert.Fail();
        }
    }

    [TestMethod]
    public void ProcessSinglePaymentAsyncTest()
    {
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
                PaymentType = PaymentType.Card,
                TransactionType = TransactionType.Full,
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

        Assert.Fail();
    }

    [TestMethod]
    public void ProcessRecurringPaymentAsyncTest()
    {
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
                PaymentType = PaymentType.Card,
                TransactionType = TransactionType.Recurring,
                Reference = "28008085",
                PassThrough = "Testttt",
                ValviroTransactionId = 2999999999,
                PpfpmId = 261,
                MerchantInitiated = true,
                PreviousPaymentId = "card_V3Dv3723957FkXD11fl4q217&&cus_TS06A5520231259o2H41105339",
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

        Assert.Fail();
    }

    [TestMethod]
    public void TestRefund()
    {
        var processRefundRequest = new Valviro.Connector.Core.Actions.ProcessRefund.ProcessRefundRequest
        {
            Amount = 52.50M,
            //NOTE, refund must be less than the originally payment.
            Currency = "AED",
            Reason = "Bad Service",
            ConnectorTransactionId = "chg_TS04A592023132XXXXXXXXXXX"      //NOTE: Assign the "ConnectorTransactionId" (eg: "chg_xxxxxxxxxxxxxxxxxxxx"), from the response of "PaymentCallBack", after your successfull payment.
        };

        var config = new AvailableConnectorConfiguration
        {
            MerchantConfiguration = new System.Collections.Generic.Dictionary<string, string> { { "SecretKey", "sk_test_XXXXXXXXXXXXXXXXXXXXXX" } },
            ProductConfiguration = new System.Collections.Generic.Dictionary<string, string> { },
            ProviderConfiguration = null
        };


        var action = new ProcessRefundAction();

        var response = System.Threading.Tasks.Task.Run(async () => await action.ProcessRefundAsync(processRefundRequest, config, default)).Result;

        Assert.Fail();
    }
}

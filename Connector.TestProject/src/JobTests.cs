/*
 * Checks the Template plug-in end to end. The first test compares the plug-in's own description
 * with the resolver types found in its assembly. The other two make an authorisation through
 * ProcessPayment, then capture or void it. Afterwards they read the charge back from the
 * StubServer to see its new status.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.CapturePayment;
using Valviro.Connector.Core.Actions.VoidPayment;
using Valviro.Connector.Template;

namespace Connector.TestProject;

[TestClass]
public class JobTests
{
    [TestMethod]
    public void PluginDescribesItself()
    {
        var plugin = new TemplatePlugin();

        Assert.AreEqual("Template", plugin.ConnectorName);
        Assert.IsTrue(plugin.HasWebhookSupport);
        Assert.IsFalse(string.IsNullOrEmpty(plugin.Metadata.Description));
        Assert.AreEqual("1.0.0.0", plugin.Metadata.Version);
        // Every type in the plug-in's assembly that can be assigned to IActionHandlerProvider is
        // created with its parameterless constructor, and the class name of the handler it returns
        // is kept.
        var resolvers = typeof(TemplatePlugin).Assembly.GetTypes()
            .Where(type => typeof(IActionHandlerProvider).IsAssignableFrom(type))
            .Select(type => ((IActionHandlerProvider)System.Activator.CreateInstance(type)).GetHandler().GetType().Name);
        // Each supported action must match exactly one handler class named after it plus Action
        // (CapturePayment gives CapturePaymentAction). AreEquivalent also fails on an extra
        // handler or on a duplicate.
        CollectionAssert.AreEquivalent(plugin.SupportedActions.Select(action => $"{action}Action").ToList(), resolvers.ToList());
        // Single fails the test unless the merchant configuration asks for exactly one key.
        var secretKey = plugin.GetRequiredConnectorConfiguration().Merchant.Single();
        Assert.AreEqual("SecretKey", secretKey.Key);
        Assert.IsTrue(secretKey.IsRequired);
    }

    [TestMethod]
    public async Task CaptureOfAnAuthorisation()
    {
        // With false the request has CapturePayment off, so it only authorises; the StubServer
        // captures only a charge that is still AUTHORIZED.
        var authorised = await Provider.PayAsync(false);

        var response = await new CapturePaymentAction.CapturePaymentActionResolver().GetHandler().CapturePaymentAsync(
            new CapturePaymentRequest { TransactionId = authorised.ExternalPaymentId }, Provider.Config(), default);

        Assert.AreEqual(authorised.ExternalPaymentId, response.ExternalPaymentId);
        Assert.AreEqual("CAPTURED", response.ActionStatus.Message);
        // The charge is read straight from the StubServer, so the test sees the status change at
        // the provider and not just the connector's reply.
        Assert.AreEqual("CAPTURED", (string)(await Provider.ChargeAsync(authorised.ExternalPaymentId))["status"]);
    }

    [TestMethod]
    public async Task VoidOfAnAuthorisation()
    {
        var authorised = await Provider.PayAsync(false);

        var response = await new VoidPaymentAction.VoidPaymentActionResolver().GetHandler().VoidPaymentAsync(
            new VoidPaymentRequest { TransactionId = authorised.ExternalPaymentId }, Provider.Config(), default);

        Assert.AreEqual("SUCCESS", response.ActionStatus.Code);
        // The void's own reply is checked only by code, so the provider-side status is what proves
        // the charge was voided.
        Assert.AreEqual("VOIDED", (string)(await Provider.ChargeAsync(authorised.ExternalPaymentId))["status"]);
    }
}

// Example host: does the platform's part of loading the Template plug-in, calling its actions through
// their resolvers and feeding it webhooks.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Valviro.Connector.Core.Actions;
using Valviro.Connector.Core.Actions.CapturePayment;
using Valviro.Connector.Core.Actions.GetTransaction;
using Valviro.Connector.Core.Actions.ProcessPayment;
using Valviro.Connector.Core.Actions.ProcessRefund;
using Valviro.Connector.Core.Actions.VoidPayment;
using Valviro.Connector.Core.Configuration;
using Valviro.Connector.Core.Exceptions;
using Valviro.Connector.Core.Plugin;
using Valviro.Connector.Core.Webhooks;
using Valviro.Connector.Template;

// The host uses only the IConnectorPlugin interface; the concrete type matters just for finding
// its assembly in Handler.
IConnectorPlugin plugin = new TemplatePlugin();

// Only BaseException and its subclasses are caught and printed; any other exception leaves the
// program unhandled.
try
{
    // The list pattern matches exactly one argument, "plugin".
    if (args is ["plugin"])
    {
        var configuration = plugin.GetRequiredConnectorConfiguration();
        Print(new
        {
            plugin.ConnectorName,
            plugin.Metadata,
            SupportedActions = plugin.SupportedActions.Select(action => action.ToString()),
            plugin.HasWebhookSupport,
            RequiredConfiguration = new
            {
                configuration.Merchant,
                configuration.Product,
                configuration.Provider,
                Webhook = plugin.GetRequiredWebhookConfiguration()
            }
        });
        return 0;
    }

    // This matches "webhook" with a body file and an optional source; the Length check rejects a
    // fourth argument. Without a source, the webhook is labelled with the plug-in's own name.
    if (args is ["webhook", var bodyFile, ..] && args.Length <= 3)
    {
        var text = File.ReadAllText(bodyFile);
        var webhook = new RawWebhook(args.Length == 3 ? args[2] : plugin.ConnectorName)
            { Body = JObject.Parse(text), RawRequestContent = text };
        var processor = new WebhookProcessor();
        if (!processor.CanHandleWebhook(webhook))
        {
            Console.Error.WriteLine($"{plugin.ConnectorName} cannot handle a webhook from {webhook.SourceConnector}");
            return 1;
        }

        // Schema validation runs before the signature check. An empty WebhookConfig is passed as
        // the signature settings.
        processor.ValidateWebhookSchema(webhook);
        processor.ValidateWebhookSignature(webhook, new WebhookConfig());
        Print(new { TransactionIds = processor.GetTransactionIds(webhook), Status = processor.GetWebhookStatus(webhook) });
        return 0;
    }

    // A name not in ConnectorAction falls through to the usage text. A known action the plug-in
    // does not list returns 1 just below.
    if (args.Length == 3 && Enum.GetNames<ConnectorAction>().Contains(args[0]))
    {
        var action = Enum.Parse<ConnectorAction>(args[0]);
        if (!plugin.SupportedActions.Contains(action))
        {
            Console.Error.WriteLine($"{plugin.ConnectorName} does not support {action}");
            return 1;
        }

        // The configuration file is read before the request file. Each request file is then
        // deserialised into the type its action expects.
        var config = Read<AvailableConnectorConfiguration>(args[2]);
        // Only the chosen arm resolves a handler. An enum value with no arm throws
        // NotSupportedException, which is not a BaseException, so the catch below does not report
        // it.
        object response = action switch
        {
            ConnectorAction.GetTransaction => await Handler<IGetTransactionAction>()
                .GetTransactionAsync(Read<GetTransactionRequest>(args[1]), config, default),
            ConnectorAction.ProcessPayment => await Handler<IProcessPaymentAction>()
                .ProcessPaymentAsync(Read<ProcessPaymentRequest>(args[1]), config, default),
            ConnectorAction.ProcessRefund => await Handler<IProcessRefundAction>()
                .ProcessRefundAsync(Read<ProcessRefundRequest>(args[1]), config, default),
            ConnectorAction.CapturePayment => await Handler<ICapturePaymentAction>()
                .CapturePaymentAsync(Read<CapturePaymentRequest>(args[1]), config, default),
            ConnectorAction.VoidPayment => await Handler<IVoidPaymentAction>()
                .VoidPaymentAsync(Read<VoidPaymentRequest>(args[1]), config, default),
            _ => throw new NotSupportedException($"The host has no call for {action}")
        };
        Print(response);
        return 0;
    }
}
catch (BaseException e)
{
    // For example, an exception with HttpStatus NotFound prints its code, then "404 NotFound:" and
    // the message.
    Console.Error.WriteLine($"{e.Code} {(int)e.HttpStatus} {e.HttpStatus}: {e.Message}");
    return 1;
}

// This is reached when no branch matched; exit code 2 separates usage errors from action failures,
// which return 1.
Console.Error.WriteLine("""
    usage: ConnectorHost plugin
           ConnectorHost <GetTransaction|ProcessPayment|ProcessRefund|CapturePayment|VoidPayment> <request.json> <config.json>
           ConnectorHost webhook <body.json> [source]
    """);
return 2;

// Finds the action's resolver in the plug-in's assembly, as the platform does, and takes its handler.
TAction Handler<TAction>() where TAction : IConnectorAction
{
    // Single throws unless exactly one non-abstract type in the plug-in's assembly implements the
    // generic provider for TAction.
    var resolver = plugin.GetType().Assembly.GetTypes()
        .Single(type => !type.IsAbstract && typeof(IActionHandlerProvider<TAction>).IsAssignableFrom(type));
    // The resolver needs a public parameterless constructor. Its handler is taken through the
    // non-generic IActionHandlerProvider and cast back to TAction.
    return (TAction)((IActionHandlerProvider)Activator.CreateInstance(resolver)).GetHandler();
}

// A file containing JSON null gives a null request or configuration.
static T Read<T>(string file) => JsonConvert.DeserializeObject<T>(File.ReadAllText(file));

static void Print(object value) => Console.WriteLine(JsonConvert.SerializeObject(value, Formatting.Indented));

// Stand-in of the payment provider for local runs and tests: it keeps tokens, charges and saved cards
// in memory and answers the template's REST calls, computing every reply from what it was sent.
using System.Text.Json.Nodes;

namespace ProviderStub;

public static class StubServer
{
    /// <summary>
    /// Builds the stand-in and starts it on a loopback URL; port 0 takes a free port, read from Urls.
    /// </summary>
    public static async Task<WebApplication> StartAsync(string url)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var provider = new Provider();

        app.Use(async (context, next) =>
        {
            string authorization = context.Request.Headers.Authorization;
            if (authorization is null || !authorization.StartsWith("Bearer ") || authorization.Length == 7)
            {
                await Provider.Error(401, "unauthorized", "A Bearer key is required").ExecuteAsync(context);
                return;
            }
            await next();
        });
        app.MapPost("/v2/tokens", (JsonObject body) => provider.Token(body));
        app.MapPost("/v2/charges", (JsonObject body) => provider.Charge(body, "CAPTURED"));
        app.MapPost("/v2/authorise", (JsonObject body) => provider.Charge(body, "AUTHORIZED"));
        app.MapGet("/v2/charges/{id}", (string id) => provider.Find(id));
        app.MapPost("/v2/refund", (JsonObject body) => provider.Refund(body));
        app.MapPost("/v2/void", (JsonObject body) => provider.Void(body));

        await app.StartAsync();
        return app;
    }
}

internal class Provider
{
    private readonly Dictionary<string, JsonObject> _tokens = new();
    private readonly Dictionary<string, JsonObject> _charges = new();
    private readonly Dictionary<string, JsonObject> _cards = new();
    private readonly HashSet<(string cardId, string customerId)> _savedCards = new();

    public IResult Token(JsonObject body)
    {
        lock (this)
        {
            JsonObject card;
            if (body["saved_card"] is JsonObject savedCard)
            {
                var cardId = (string)savedCard["card_id"];
                var customerId = (string)savedCard["customer_id"];
                if (!_savedCards.Contains((cardId, customerId)))
                    return Error(400, "card_not_saved", $"Card {cardId} is not saved for customer {customerId}");
                card = _cards[cardId];
            }
            else
            {
                var number = Given(body["card"]?["number"]);
                if (number is null || Given(body["card"]?["cvc"]) is null)
                    return Error(400, "invalid_card", "The card number and cvc are required");
                card = new JsonObject
                {
                    ["id"] = NewId("card"),
                    ["object"] = "card",
                    ["first_six"] = number[..Math.Min(6, number.Length)],
                    ["last_four"] = number[Math.Max(0, number.Length - 4)..],
                    ["exp_month"] = body["card"]["exp_month"]?.DeepClone(),
                    ["exp_year"] = body["card"]["exp_year"]?.DeepClone(),
                    ["name"] = body["card"]["name"]?.DeepClone()
                };
                _cards[(string)card["id"]] = card;
            }

            var token = new JsonObject
            {
                ["id"] = NewId("tok"),
                ["created"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                ["object"] = "token",
                ["live_mode"] = false,
                ["type"] = "CARD",
                ["used"] = false,
                ["card"] = card.DeepClone()
            };
            _tokens[(string)token["id"]] = token;
            return Results.Json(token);
        }
    }

    /// <summary>
    /// An unused token makes a new charge with the given status; an authorised charge's id, sent to
    /// the charges endpoint, captures that charge.
    /// </summary>
    public IResult Charge(JsonObject body, string status)
    {
        lock (this)
        {
            var sourceId = (string)body["source"]?["id"] ?? "";
            if (_tokens.TryGetValue(sourceId, out var token) && !(bool)token["used"])
            {
                token["used"] = true;
                var customer = body["customer"]?.DeepClone() as JsonObject ?? new JsonObject();
                if ((bool?)body["save_card"] == true)
                {
                    customer["id"] ??= NewId("cus");
                    _savedCards.Add(((string)token["card"]["id"], (string)customer["id"]));
                }

                var charge = new JsonObject
                {
                    ["id"] = NewId("chg"),
                    ["object"] = "charge",
                    ["status"] = status,
                    ["amount"] = body["amount"]?.DeepClone(),
                    ["currency"] = body["currency"]?.DeepClone(),
                    ["description"] = body["description"]?.DeepClone(),
                    ["reference"] = body["reference"]?.DeepClone(),
                    ["redirect"] = body["redirect"]?.DeepClone(),
                    ["post"] = body["post"]?.DeepClone(),
                    ["threeDSecure"] = (bool?)body["threeDSecure"] ?? false,
                    ["response"] = new JsonObject { ["code"] = "000", ["message"] = status },
                    ["transaction"] = new JsonObject { ["url"] = body["redirect"]?["url"]?.DeepClone() },
                    ["card"] = token["card"].DeepClone(),
                    ["customer"] = customer
                };
                _charges[(string)charge["id"]] = charge;
                return Results.Json(charge);
            }

            if (status == "CAPTURED" && _charges.TryGetValue(sourceId, out var authorised)
                                     && (string)authorised["status"] == "AUTHORIZED")
            {
                SetStatus(authorised, "CAPTURED");
                return Results.Json(authorised);
            }

            return Error(400, "invalid_source", $"Source {sourceId} is neither an unused token nor an authorised charge");
        }
    }

    public IResult Find(string id)
    {
        lock (this)
        {
            return _charges.TryGetValue(id, out var charge)
                ? Results.Json(charge)
                : Error(404, "charge_not_found", $"Charge {id} was not found");
        }
    }

    public IResult Refund(JsonObject body)
    {
        lock (this)
        {
            var id = (string)body["charge_id"] ?? "";
            var amount = (decimal?)body["amount"] ?? 0;
            var failure = !_charges.TryGetValue(id, out var charge) ? $"Charge {id} was not found"
                : (string)charge["status"] != "CAPTURED" ? $"Charge {id} is {charge["status"]}, not CAPTURED"
                : amount <= 0 ? "The refund amount must be positive"
                : null;
            if (failure != null)
                return Outcome("FAILED", failure);

            var refunds = charge["refunds"] as JsonArray ?? new JsonArray();
            refunds.Add(new JsonObject
            {
                ["id"] = NewId("re"),
                ["amount"] = amount,
                ["currency"] = body["currency"]?.DeepClone(),
                ["reason"] = body["reason"]?.DeepClone()
            });
            charge["refunds"] = refunds;
            return Outcome("SUCCESS", $"Refunded {amount} {body["currency"]} of charge {id}");
        }
    }

    public IResult Void(JsonObject body)
    {
        lock (this)
        {
            var id = (string)body["charge_id"] ?? "";
            if (!_charges.TryGetValue(id, out var charge))
                return Outcome("FAILED", $"Charge {id} was not found");
            if ((string)charge["status"] != "AUTHORIZED")
                return Outcome("FAILED", $"Charge {id} is {charge["status"]}, not AUTHORIZED");

            SetStatus(charge, "VOIDED");
            return Outcome("SUCCESS", $"Charge {id} was voided");
        }
    }

    public static IResult Error(int httpCode, string code, string description) =>
        Results.Json(new JsonObject
        {
            ["errors"] = new JsonArray(new JsonObject { ["code"] = code, ["description"] = description }),
            ["http_code"] = httpCode.ToString()
        }, statusCode: httpCode);

    private static IResult Outcome(string code, string message) =>
        Results.Json(new JsonObject { ["code"] = code, ["message"] = message });

    private static void SetStatus(JsonObject charge, string status)
    {
        charge["status"] = status;
        charge["response"] = new JsonObject { ["code"] = "000", ["message"] = status };
    }

    /// <summary>
    /// A value that is absent, empty or 0 counts as not given.
    /// </summary>
    private static string Given(JsonNode value) =>
        value?.ToString() is { Length: > 0 } text && text != "0" ? text : null;

    private static string NewId(string prefix) => $"{prefix}_{Guid.NewGuid():N}";
}

// Stand-in of the payment provider for local runs and tests: starts StubServer on the --urls address.
var url = args.SkipWhile(arg => arg != "--urls").Skip(1).FirstOrDefault() ?? "http://127.0.0.1:5080";
var app = await ProviderStub.StubServer.StartAsync(url);
Console.WriteLine($"Provider stand-in listening on {string.Join(", ", app.Urls)}");
await app.WaitForShutdownAsync();

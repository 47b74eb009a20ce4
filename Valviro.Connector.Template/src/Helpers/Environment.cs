using System.Web;

namespace Valviro.Connector.Template.Helpers
{
    /// <summary>
    /// Chooses endpoint addresses from the ASPNETCORE_ENVIRONMENT variable; CONNECTOR_BASE_URL, when
    /// set, points the provider endpoints at another host.
    /// </summary>
    public static class Environment
    {
        /// <summary>
        /// Only the exact, case-sensitive value "Production" selects prodUrl; "production", unset
        /// or any other value gives SandboxUrl.
        /// </summary>
        public static string GetEnvironmentUrl(string prodUrl, string SandboxUrl)

        {
            // Set environment 

            string environment = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") ?? string.Empty;

            if (!string.IsNullOrEmpty(environment))
            {
                return OnBaseUrl(environment == "Production" ? prodUrl : SandboxUrl);
            }
            else
            {
                return OnBaseUrl(SandboxUrl);
            }
        }

        /// <summary>
        /// With CONNECTOR_BASE_URL set, e.g. to http://127.0.0.1:5080, the url keeps its path on that
        /// base; unset, the url is returned as it is.
        /// </summary>
        private static string OnBaseUrl(string url)
        {
            string baseUrl = System.Environment.GetEnvironmentVariable("CONNECTOR_BASE_URL");

            return string.IsNullOrEmpty(baseUrl) ? url : baseUrl.TrimEnd('/') + new Uri(url).AbsolutePath;
        }
        /// <summary>
        /// Lower-cases the variable before matching, so "Production" and "production" both reach
        /// the prod webhook, unlike GetEnvironmentUrl.
        /// </summary>
        public static string GetWebhookEnvironmentUrl()
        {
            string environment = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")?.ToLower() ?? string.Empty;

            // An unset variable falls back to the test webhook.
            if (string.IsNullOrEmpty(environment))
            {
                return "https://notification.test.example/api/webhooks/Template";
            }
            else
            {

                switch (environment)
                {
                    case "development":
                        return "https://notification.dev.example/api/webhooks/Template";

                    case "test":
                        return "https://notification.test.example/api/webhooks/Template";

                    case "sandbox":
                        return "https://notification.sand.example/api/webhooks/Template";

                    case "production":
                        return "https://notification.prod.example/api/webhooks/Template";

                    // Unknown environment names also use the test webhook.
                    default:
                        return "https://notification.test.example/api/webhooks/Template";
                }
            }

        }
    }
}

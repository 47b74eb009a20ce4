using System.Web;

namespace Valviro.Connector.Template.Helpers
{
    /// <summary>
    /// Chooses endpoint addresses from the ASPNETCORE_ENVIRONMENT variable.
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
                return environment == "Production" ? prodUrl : SandboxUrl;
            }
            else
            {
                return SandboxUrl;
            }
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

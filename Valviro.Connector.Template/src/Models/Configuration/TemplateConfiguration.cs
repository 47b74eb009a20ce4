/*
 * Secret key and merchant identifier settings, both held as strings.
 */
namespace Valviro.Connector.Template.Models.Configuration
{
    public class TemplateConfiguration
    {
        public string SecretKey { get; set; }

        public string MerchantId { get; set; }
    }
}

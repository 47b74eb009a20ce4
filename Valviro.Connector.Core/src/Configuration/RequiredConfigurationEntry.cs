/*
 * One configuration key a connector declares, with a label, a description and a required flag.
 */
namespace Valviro.Connector.Core.Configuration
{
    public class RequiredConfigurationEntry
    {
        public string Key { get; set; }
        public bool IsRequired { get; set; }
        public string Description { get; set; }
        public string DisplayLabel { get; set; }
    }
}

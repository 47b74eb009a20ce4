/*
 * Marks a property to leave out of signature calculation; ReflectionExtensions checks only that
 * the attribute is present, not its flag value.
 */
namespace Valviro.Connector.Template.Helpers.SignatureHelper;

[AttributeUsage(AttributeTargets.Property)]
public class IgnoreOnSignatureCalculationAttribute : Attribute
{
    public IgnoreOnSignatureCalculationAttribute(bool ignoreOnSignatureCalculation)
    {
        IgnoreOnSignatureCalculation = ignoreOnSignatureCalculation;
    }

    public bool IgnoreOnSignatureCalculation { get; set; }
}

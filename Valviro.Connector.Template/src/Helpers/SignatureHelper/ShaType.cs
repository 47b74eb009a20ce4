/*
 * Selects the SHA hash size, 512 or 256 bits, for signatures.
 */
namespace Valviro.Connector.Template.Helpers.SignatureHelper;

public enum ShaType
{
    Sha512,
    Sha256
}

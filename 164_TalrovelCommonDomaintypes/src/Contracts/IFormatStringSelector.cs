/*
 * A format string for a value, once with and once without its unit sign.
 */
namespace Talrovel.Common.Domaintypes.Contracts
{
    public interface IFormatStringSelector
    {
        string FormatStringMitEinheit { get; }
        string FormatStringOhneEinheit { get; }
    }
}

/*
 * Declares a single check: whether a manufacturer id is allowed.
 */
namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    public interface IHerstellerFilter
    {
        bool IsAllowedHersteller(string herstellerId);
    }
}

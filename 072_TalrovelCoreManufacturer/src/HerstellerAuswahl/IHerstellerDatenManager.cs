/*
 * Declares importing one HerstellerAuswahlDaten entry and a reset that takes the current
 * manufacturer id.
 */
namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    public interface IHerstellerDatenManager
    {
        void Import(HerstellerAuswahlDaten hersteller);
        void ResetToCurrentHerstellerDefaults(string currentHerstellerId);
    }
}

/*
 * Turns one type-specific A record of Blatt 17 into a characteristic point holding its setting,
 * step count and Kv set value.
 */
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    class Blatt17DatenAaufKennlinienPunktAdapter : KennlinienPunkt
    {
        public Blatt17DatenAaufKennlinienPunktAdapter(TypspezifischeDatenA typspezifischeDatenA)
        {
            // Values are copied unchanged, with no unit conversion or checks.
            EinstellungNumerisch = typspezifischeDatenA.EinstellungANumerisch;
            EinstellungAlphanumerisch = typspezifischeDatenA.EinstellungAAlphanumerisch;
            SchritteEinstellung = typspezifischeDatenA.ZahlDerSchritteDerEinstellungA;
            Value = typspezifischeDatenA.KvEinstellwertB;
        }
    }
}

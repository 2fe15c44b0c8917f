/*
 * Turns one type-specific E record of Blatt 17 into a characteristic point with a numeric setting,
 * a step count and an outlet-side pressure.
 */
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    class TypSpezifischeDatenEAufKennlinienPunktAdapter : KennlinienPunkt
    {
        public TypSpezifischeDatenEAufKennlinienPunktAdapter(TypspezifischeDatenE typspezifischeDatenE)
        {
            this.EinstellungNumerisch = typspezifischeDatenE.EinstellungENumerisch;
            // E records supply no text setting here, so the text field is filled with an empty
            // string.
            this.EinstellungAlphanumerisch = "";
            this.SchritteEinstellung = typspezifischeDatenE.ZahlDerSchritteDerEinstellungE;
            // The point's value is the outlet-side pressure, not a Kv value as in the A-record
            // adapter.
            this.Value = typspezifischeDatenE.AusgangsseitigerDruck;
        }
    }
}

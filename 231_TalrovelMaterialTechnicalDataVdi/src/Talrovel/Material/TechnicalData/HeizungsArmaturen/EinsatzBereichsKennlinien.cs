/*
 * Holds the two characteristic curves of a safety valve's operating range. The response-pressure
 * curve is built from type-specific record data, while the value curve comes from a factory
 * supplied by the caller. Each record becomes one curve point with its settings, step width and
 * response pressure. Pressures go into and out of that curve in bar.
 */
using System;
using System.Linq;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.Material.TechnicalData.Vdi3805Provider;



namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    public class EinsatzBereichsKennlinien<TValue> : IEinsatzBereichsKennlinien<TValue>
    {
        public IKennlinieFürEinstellbaresVentil<Druck> AnsprechdruckKennlinie { get; }
        public IKennlinieFürEinstellbaresVentil<TValue> Kennlinie { get; }

        public EinsatzBereichsKennlinien(Sicherheitsventil[] typSpezifischeDaten, Func<IKennlinieFürEinstellbaresVentil<TValue>> createKennlinie)
        {
            AnsprechdruckKennlinie = new KennlinieFürEinstellbareVentile<Druck>(
                GetAnsprechdruckKennlinienPunkte(typSpezifischeDaten),
                Druck.FromBar,
                (value) => value.InBar,
                false);

            // The factory is called exactly once, after the pressure curve exists, and it does not
            // see the records.
            Kennlinie = createKennlinie();
        }

        private KennlinienPunkt[] GetAnsprechdruckKennlinienPunkte(Sicherheitsventil[] typspezifischeDaten)
        {
            // One point per record, in array order; an empty array gives a curve without points,
            // and a null array makes Select throw ArgumentNullException.
            var kennlinienpunkte = typspezifischeDaten.Select(td =>
                                            new KennlinienPunkt
                                            {
                                                EinstellungAlphanumerisch = td.EinstellungIAlphanumerisch,
                                                EinstellungNumerisch = td.EinstellungINumerisch,
                                                SchritteEinstellung = td.SchrittweiteDerEinstellungI,
                                                Value = td.Ansprechdruck
                                            }).ToArray();

            return kennlinienpunkte;
        }

    }
}

/*
 * Models a return-line fitting whose Kv value depends on its setting. The curve points are the
 * TypspezifischeDatenA sub-records, each wrapped in an adapter that serves as a KennlinienPunkt.
 * The Kv curve is built once and cached, and the pressure loss is computed from the Kv value read
 * off that curve at the given setting together with the flow. Only Medium.Wasser is accepted.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    /// <summary>
    /// Rücklaufverschraubung
    /// </summary>
    public class RücklaufVerschraubungAdapter : AufKvWertEinstellbaresVentilAdapter,
        IRücklaufVerschraubung
    {
        /// <inheritdoc />
        public RücklaufVerschraubungAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten) :
            base(datanormLink, bauteildaten)
        {
        }

        /// <inheritdoc />
        protected override KennlinienPunkt[] GetKennlinienPunkte(ArmaturenGrunddaten armaturenGrunddaten,
            double? regelDifferenz = null)
        {
            // regelDifferenz plays no part in choosing these records.
            var typSpezifischeDatenAs =
                armaturenGrunddaten.SubRecords.OfType<TypspezifischeDatenA>();
            var typSpezifischeDatenAAufKennlinienPunktAdapters =
                typSpezifischeDatenAs.Select(td => new TypSpezifischeDatenAAufKennlinienPunktAdapter(td)).ToArray();
            // Array covariance lets the adapter array be used as KennlinienPunkt[]. Storing a
            // plain KennlinienPunkt into it would throw ArrayTypeMismatchException.
            KennlinienPunkt[] kennlinienPunkts = typSpezifischeDatenAAufKennlinienPunktAdapters;
            return kennlinienPunkts;
        }

        IKennlinieFürEinstellbaresVentil<KvWert>? _kvWertKennlinie;
        
        /// <inheritdoc />
        public override IKennlinieFürEinstellbaresVentil<KvWert> GetKvWertKennlinie(double? regelDifferenz = null)
        {
            // Built on the first call and reused afterwards, so a regelDifferenz passed on a later
            // call has no effect.
            return _kvWertKennlinie ??= new KennlinieFürEinstellbareVentile<KvWert>(
                GetKennlinienPunkte(Bauteildaten, regelDifferenz), 
                KvWert.FromM3ProH, 
                value => value.InM3ProH);
        }

        /// <inheritdoc />
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom,
            VentilEinstellung einstellung, double? regelDifferenz = null)
        {
            // regelDifferenz is not passed on; the Kv value is read from the cached curve at the
            // given setting.
            var kvWert = GetKvWertKennlinie().GetYWert(einstellung);
            return HydraulicCalculator.BerechneDruckverlust(kvWert, auslegungsVolumenstrom);
        }

        /// <inheritdoc />
        public override bool IsMediumAllowed(Medium medium)
        {
            return medium == Medium.Wasser;
        }
    }
}

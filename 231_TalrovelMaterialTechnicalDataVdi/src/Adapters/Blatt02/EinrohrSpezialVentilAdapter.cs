/*
 * Wraps a one-pipe special valve from VDI 3805 sheet 02 records as an IEinrohrSpezialVentil. It
 * first selects the type-specific A records whose control difference is absent or exactly 2.0,
 * reverses their order and caches them as an array. Two Kv curves are built lazily from that
 * array, one from the Kvb values and one from the Kv values. Both curves share the same setting
 * axis. KvsWert is the largest Kvs among the selected records. The setting-free pressure-loss
 * overload throws.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.VDI3805.Blatt02.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class EinrohrSpezialVentilAdapter :
        HeizungsArmaturAdapterBase, IEinrohrSpezialVentil
    {
        TypspezifischeDatenA[] _typspezifischeDatenAs;
        IKennlinieFürEinstellbaresVentil<KvWert> _kvBKennlinie;
        IKennlinieFürEinstellbaresVentil<KvWert> _kvHKennlinie;


        public EinrohrSpezialVentilAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten)
            : base(datanormLink, bauteildaten) { }

        public override KvWert? KvsWert
        {
            get
            {
                // Max over nullable values returns null for an empty sequence, so the result is
                // null when no selected record has Kvs.
                var kvMax = this.TypspezifischeDatenAs.Where(ta => ta.Kvs.HasValue).Max(ta=>ta.Kvs);
                if (kvMax == null)
                    return null;
                return KvWert.FromM3ProH(kvMax.Value);
            }
        }


        /// <summary>
        /// Each curve is built on first read and then reused from its field.
        /// </summary>
        public IKennlinieFürEinstellbaresVentil<KvWert> KvBKennlinie => _kvBKennlinie ?? (_kvBKennlinie = this.GetKvBKennlinie());

        public IKennlinieFürEinstellbaresVentil<KvWert> KvHKennlinie => _kvHKennlinie ?? (_kvHKennlinie = this.GetKvHKennlinie());

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // This valve type offers no setting-free pressure-loss calculation and always throws.
            throw new System.InvalidOperationException("BerechneDruckverlust darf nicht für ein Einrohrspezialventil benutzt werden.");
        }


        public IKennlinieFürEinstellbaresVentil<KvWert> GetKvBKennlinie()
        {
            // Creates one point per selected A record, with Kvb as the Y value.
            var kvKennlinie = new KennlinieFürEinstellbareVentile<KvWert>(
                this.TypspezifischeDatenAs.Select(td => new TypSpezifischeDatenAKvBAufKennlinienPunktAdapter(td)).ToArray(),
                KvWert.FromM3ProH, value => value.InM3ProH, false);

            return kvKennlinie;
        }

        public IKennlinieFürEinstellbaresVentil<KvWert> GetKvHKennlinie()
        {
            // Uses the same points as the Kvb curve, but takes the record's Kv as the Y value.
            var kvKennlinie = new KennlinieFürEinstellbareVentile<KvWert>(
                this.TypspezifischeDatenAs.Select(td => new TypSpezifischeDatenAKvHAufKennlinienPunktAdapter(td)).ToArray(),
                KvWert.FromM3ProH, value => value.InM3ProH, false);

            return kvKennlinie;
        }


        /// <summary>
        /// Materialising the array once keeps the filter and Reverse from running again on later
        /// reads.
        /// </summary>
        public TypspezifischeDatenA[] TypspezifischeDatenAs => _typspezifischeDatenAs ?? (_typspezifischeDatenAs = this.GetTypspezifischeDatenAs().ToArray());

        private IEnumerable<TypspezifischeDatenA> GetTypspezifischeDatenAs()
        {
            // Records with Regeldifferenz 1.0, 2.0 and none keep only the 2.0 and none entries.
            var typspezifischeDatenAs = Bauteildaten.SubRecords.OfType<TypspezifischeDatenA>().Where(ta => !ta.Regeldifferenz.HasValue || ta.Regeldifferenz.GetValueOrDefault() == 2.0);

            // The selected records come back in the opposite order to SubRecords, and the curves
            // receive their points in that order.
            return typspezifischeDatenAs.Reverse();
        }

        /// <summary>
        /// Copies the setting, its text form and its step width into a point whose value is Kvb.
        /// </summary>
        class TypSpezifischeDatenAKvBAufKennlinienPunktAdapter : KennlinienPunkt
        {
            public TypSpezifischeDatenAKvBAufKennlinienPunktAdapter(TypspezifischeDatenA typspezifischeDatenA)
            {
                EinstellungNumerisch = typspezifischeDatenA.EinstellungANumerisch;
                EinstellungAlphanumerisch = typspezifischeDatenA.EinstellungAAlphanumerisch;
                SchritteEinstellung = typspezifischeDatenA.SchrittweiteDerEinstellung;
                Value = typspezifischeDatenA.Kvb;
            }

        }

        /// <summary>
        /// Same mapping as the Kvb point, but takes Kv as the value.
        /// </summary>
        class TypSpezifischeDatenAKvHAufKennlinienPunktAdapter : KennlinienPunkt
        {
            public TypSpezifischeDatenAKvHAufKennlinienPunktAdapter(TypspezifischeDatenA typspezifischeDatenA)
            {
                EinstellungNumerisch = typspezifischeDatenA.EinstellungANumerisch;
                EinstellungAlphanumerisch = typspezifischeDatenA.EinstellungAAlphanumerisch;
                SchritteEinstellung = typspezifischeDatenA.SchrittweiteDerEinstellung;
                Value = typspezifischeDatenA.Kv;
            }

        }
    }
}

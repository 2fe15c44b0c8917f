/*
 * Presents an adjustable valve whose catalogue data gives Kv values per setting, grouped by
 * control difference. Curves for 1 K, 2 K and for no control difference are built lazily from the
 * matching type-A subrecords and cached. GetKvWertKennlinie picks one of them and throws when it
 * is empty. Pressure loss uses the Kv at a given setting, or the curve's largest Kv when no
 * setting is given. The maximum flow is the flow at which that loss reaches the largest recorded
 * Dpmax.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.VDI3805.Blatt02.Records;
using System;
using System.Collections.Generic;
using System.Linq;
using static Talrovel.Common.Physics.Hydraulics.HydraulicCalculator;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class AufKvWertEinstellbaresVentilAdapter : ArmaturMitTypSezifischenDatenAdapter, IAufKvWertEinstellbaresVentil
    {
        /// <summary>
        /// Each field caches one curve and is filled on first access through its matching property.
        /// </summary>
        private KennlinieFürEinstellbareVentile<KvWert> _kvWertKennlinie2K;
        private KennlinieFürEinstellbareVentile<KvWert> _kvWertKennlinie1K;
        private KennlinieFürEinstellbareVentile<KvWert> _kvWertKennlinieKeineRegelDifferenz;
        public AufKvWertEinstellbaresVentilAdapter(DatanormLink datanormLink, ArmaturenGrunddaten armaturenGrunddaten) 
            : base(datanormLink, armaturenGrunddaten)
        { }

        IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie2K =>
             this._kvWertKennlinie2K ?? (this._kvWertKennlinie2K = this.CreateKennlinie(2));

        IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie1K =>
             this._kvWertKennlinie1K ?? (this._kvWertKennlinie1K = this.CreateKennlinie(1));

        IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinieKeineRegelDifferenz =>
             this._kvWertKennlinieKeineRegelDifferenz ?? (this._kvWertKennlinieKeineRegelDifferenz = this.CreateKennlinie());

        /// <summary>
        /// Null selects the curve without a control difference, and 1 or 2 select the 1 K or 2 K
        /// curve. Any other value, or a selected curve with no points, throws an
        /// InvalidOperationException naming the article. For example, 1.5 throws even when records
        /// for 1.5 exist.
        /// </summary>
        public virtual IKennlinieFürEinstellbaresVentil<KvWert> GetKvWertKennlinie(double? regelDifferenz = null)
            =>  (regelDifferenz == null) ?
                    (KvWertKennlinieKeineRegelDifferenz?.Kennlinie?.Any() ?? false) ?
                            KvWertKennlinieKeineRegelDifferenz : throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine nicht gesetzte Regeldifferenz wird nicht unterstützt")
                    : regelDifferenz.Value switch
                         {
                           1 => (KvWertKennlinie1K?.Kennlinie?.Any() ?? false)? KvWertKennlinie1K : throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt"),
                           2 => (KvWertKennlinie2K?.Kennlinie?.Any() ?? false) ? KvWertKennlinie2K : throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt"),
                            _ => throw new InvalidOperationException($"Artikel: '{DatanormLink}': Eine Regeldifferenz von {regelDifferenz} K wird nicht unterstützt"),
                         };

        /// <summary>
        /// Wraps the points with conversions between Kv and cubic metres per hour in both
        /// directions.
        /// </summary>
        protected KennlinieFürEinstellbareVentile<KvWert> CreateKennlinie(double? regelDifferenz = null)
        {
            var kennlinieFürEinstellbareVentile = new KennlinieFürEinstellbareVentile<KvWert>
                                                                    (this.GetKennlinienPunkte(this.Bauteildaten, regelDifferenz),
                                                                     KvWert.FromM3ProH,
                                                                     value => value.InM3ProH, false);
            return kennlinieFürEinstellbareVentile;
        }

        /// <summary>
        /// Always null for this adapter.
        /// </summary>
        public override KvWert? KvsWert => null;

        /// <summary>
        /// Returns the largest Dpmax, in hPa, among the records for the control difference, or null
        /// when none has one. For example, Dpmax values 100 and 250 give 250 hPa.
        /// </summary>
        private DruckVerlust? BerechneMaximalenDruckverlust(double? regelDifferenz)
        {
            var td = GetTypspezifischeDatenAs(this.Bauteildaten, regelDifferenz);

            DruckVerlust? maximalerDruckverlust = null;
            foreach (var typspezifischeDatenA in td)
            {
                if (typspezifischeDatenA.Dpmax != null)
                {
                    // The first non-null Dpmax seeds the maximum; later values replace it only
                    // when larger.
                    if (maximalerDruckverlust == null || DruckVerlust.FromHPa((double)typspezifischeDatenA.Dpmax) > maximalerDruckverlust)
                    {
                        maximalerDruckverlust = DruckVerlust.FromHPa((double)typspezifischeDatenA.Dpmax);
                    }
                }
            }
            return maximalerDruckverlust;
        }

        protected override KennlinienPunkt[] GetKennlinienPunkte(ArmaturenGrunddaten armaturenGrunddaten, double? regelDifferenz = null)
        {
            var typspezifischeDatenAs = GetTypspezifischeDatenAs(armaturenGrunddaten, regelDifferenz);

            KennlinienPunkt[] kennlinienpunkte =
                typspezifischeDatenAs.Select(td => (KennlinienPunkt)new TypSpezifischeDatenAAufKennlinienPunktAdapter(td))
                                        .ToArray();
            return kennlinienpunkte;
        }
        /// <summary>
        /// Records without a control difference match only a null request. Otherwise the difference
        /// must be below Double.Epsilon, which in practice means exact equality, so a record for 2
        /// matches 2.0 but not 1.9999.
        /// </summary>
        private static IEnumerable<TypspezifischeDatenA> GetTypspezifischeDatenAs(ArmaturenGrunddaten armaturenGrunddaten, double? regelDifferenz)
        {
            var typspezifischeDatenAs = armaturenGrunddaten.SubRecords.OfType<TypspezifischeDatenA>()
                            .Where(ta => !ta.Regeldifferenz.HasValue && !regelDifferenz.HasValue || 
                                                (ta.Regeldifferenz.HasValue && regelDifferenz.HasValue && Math.Abs(ta.Regeldifferenz.Value - regelDifferenz.Value) < Double.Epsilon));
            return typspezifischeDatenAs;
        }

        public DruckVerlust? GetMaximalerDruckVerlust(double? regelDifferenz = null)
        {
            return this.BerechneMaximalenDruckverlust(regelDifferenz);
        }

        /// <summary>
        /// Reports only 1 and 2, and only when that curve has points; records for other control
        /// differences are never listed. Calling this builds and caches both curves.
        /// </summary>
        public IEnumerable<double> TyrGetRegelDifferenzen()
        {
            var regelDifferenzen = new List<double>();
            if (this.KvWertKennlinie1K?.Kennlinie?.Any() ?? false)
            {
                regelDifferenzen.Add(1);
            }
            if (this.KvWertKennlinie2K?.Kennlinie?.Any() ?? false)
            {
                regelDifferenzen.Add(2);
            }
            return regelDifferenzen;
        }

        /// <summary>
        /// Reads the Kv at the setting from the selected curve, then lets HydraulicCalculator turn
        /// Kv and flow into a pressure loss. Throws like GetKvWertKennlinie for an unsupported
        /// control difference.
        /// </summary>
        public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, VentilEinstellung einstellung, double? regelDifferenz = null)
        {
            KvWert kvWert = this.GetKvWertKennlinie(regelDifferenz).GetYWert(einstellung);
            return HydraulicCalculator.BerechneDruckverlust(kvWert, auslegungsVolumenstrom);
        }

        /// <summary>
        /// Uses the curve's largest Kv in place of a setting-specific value.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return HydraulicCalculator.BerechneDruckverlust(this.GetKvWertKennlinie(regelDifferenz).MaximalerYWert, auslegungsVolumenstrom);
        }

        /// <summary>
        /// Null when no record has a Dpmax. Otherwise HydraulicCalculator is given Dpmax and a
        /// function that computes the loss for a flow through the largest-Kv overload, and returns
        /// the matching flow.
        /// </summary>
        protected override Volumenstrom? GetMaximalenKennlinienVolumenstrom(double? regelDifferenz = null)
        {
            var maximalerDruckverlust = this.GetMaximalerDruckVerlust(regelDifferenz);
            return maximalerDruckverlust == null ? null : (Volumenstrom?)HydraulicCalculator.BerechneVolumenstrom((DruckVerlust)maximalerDruckverlust, volumenstrom => this.BerechneDruckverlust(volumenstrom, regelDifferenz));
        }
    }
}

/*
 * Builds the pressure-loss curve of a product for a chart by sampling flow rates from zero up to a
 * maximum. A delegate turns each flow rate into a pressure loss, and each point is stored as flow
 * in l/s or l/h against loss in hPa. The constructor sets the unit choice and tooltip texts before
 * it calls SetKennlinie, because every point conversion reads _inLtrProH. For products that report
 * operating limits, samples below or above those limits go into separate extrapolated series.
 * Other products get one plain series. The axis maxima are then derived from the collected points.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using KvWert = Talrovel.Common.Domaintypes.Hydraulik.KvWert;
using Temperatur = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur;
using TemperaturDifferenz = Talrovel.Common.Domaintypes.Thermodynamik.TemperaturDifferenz;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel : KennlinienViewModel
    {
        /// <summary>
        /// Called once for each sample point; GetSplineStützpunkt converts its result to hPa for
        /// the Y value.
        /// </summary>
        private readonly Func<Volumenstrom, DruckVerlust> _berechneDruckVerlust;
        /// <summary>
        /// Upper end of the sampling range, and also the cap for a product's upper operating limit.
        /// </summary>
        private readonly Volumenstrom _maxVolumenstrom;
        private readonly bool _inLtrProH;

        public DruckverlustKennlinieFürNennweitenAbhängigenDruckverlustViewModel(
            Func<Volumenstrom, DruckVerlust> berechneDruckVerlust,
            IProdukt produkt,
            Volumenstrom maxVolumenstrom,
            IMaterialRepository materialRepository,
            WertePaar betriebspunkt,
            bool inLtrProH,
            string xAchsenbeschriftung, 
            string yAchsenbeschriftung, 
            string xAchsenToolTipEinheit, 
            string yAchsenToolTipEinheit) 

        : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit) 
        {
            _berechneDruckVerlust = berechneDruckVerlust;
            _maxVolumenstrom = maxVolumenstrom;
            // A flat station always plots in l/h, even when inLtrProH is false; the tooltip
            // unit and converter tag below follow the same choice.
            _inLtrProH = inLtrProH || produkt is IWohnungsWasserStation;
            DataPointToolTipLabelXAxis = Resources.Kennlinie_Volumenstrom;
            DataPointToolTipUnitXAxis = _inLtrProH ? VolumenstromLhGlobalizer.Global.Unit:VolumenstromLsGlobalizer.Global.Unit;
            XvalueKennung = _inLtrProH ? CommonValueConverterTag.VolumenstromInLh : CommonValueConverterTag.VolumenstromInLs;
            DataPointToolTipLabelYAxis = Resources.Kennlinie_Apparatedruckverlust;
            DataPointToolTipUnitYAxis = DruckverlustHPaGlobalizer.Global.Unit;

            DatanormLink = produkt?.DatanormLink;

            SetKennlinie(produkt);
            // The operating point is only replaced when one is given.
            if (betriebspunkt != null) Betriebspunkt = new System.Collections.Generic.List<WertePaar>{betriebspunkt};
        }

        protected override void SetKennlinie(IProdukt produkt)
        {
            // A new series on each call, so points never pile up across calls.
            Kennlinie = new DatenReihe();

            if (produkt is IArmaturBetriebsGrenzen armature)
            {
                armature.GetKennlinienBetriebsGrenzen(out var minimalerVolumenstrom, out var maximalerVolumenstrom);

                // With the cap, a limit of 2 l/s and a maximum of 1.5 l/s becomes 1.5 l/s.
                // Sampling then stops below 1.5 l/s, and no point lands in the upper extrapolated
                // series.
                if (_maxVolumenstrom < maximalerVolumenstrom) maximalerVolumenstrom = _maxVolumenstrom;

                SetKennlinien(minimalerVolumenstrom, maximalerVolumenstrom);
            }
            else
            {
                SetKennlinien();
            }
        }

        private void SetKennlinien(Volumenstrom minimalerVolumenstrom, Volumenstrom maximalerVolumenstrom)
        {
            ExtrapolierteKennlinieUnten = new DatenReihe();
            ExtrapolierteKennlinieOben = new DatenReihe();

            var max = _maxVolumenstrom;
            // When called from SetKennlinie, the cap above makes this always resolve to
            // _maxVolumenstrom.
            if (maximalerVolumenstrom > max) max = maximalerVolumenstrom;

            // The step is a thousandth of the range, so a maximum of 2 l/s gives 0.002 l/s steps.
            // The loop stops below the maximum, so the maximum itself is never sampled, and a zero
            // maximum yields no points.
            var stützpunktAbstand = max / 1000.0;
            var minVolumenstrom = minimalerVolumenstrom;
            var maxVolumenstrom = maximalerVolumenstrom;

            for (var volumenstrom = Volumenstrom.Zero; volumenstrom < max; volumenstrom += stützpunktAbstand)
            {
                var splineStützpunkt = GetSplineStützpunkt(volumenstrom);

                // X is already in the display unit, so the limit is converted the same way before
                // the comparison.
                if(splineStützpunkt.X > GetVolumenstromInEinheit(maxVolumenstrom))
                {
                    // The first point above the limit is preceded by the previous sample, so the
                    // upper series starts where the main curve ends.
                    if (!ExtrapolierteKennlinieOben.WertePaare.Any()) ExtrapolierteKennlinieOben.Add(GetSplineStützpunkt(volumenstrom - stützpunktAbstand));

                    ExtrapolierteKennlinieOben.Add(splineStützpunkt);
                }
                else if (splineStützpunkt.X < GetVolumenstromInEinheit(minVolumenstrom))
                {
                    // Unlike the upper series, this one gets no extra connecting point.
                    ExtrapolierteKennlinieUnten.Add(splineStützpunkt);
                }
                else
                {
                    Kennlinie.Add(splineStützpunkt);
                }
            }

            // Max on an empty sequence throws, so the axes are only set when the main curve has
            // points.
            if (Kennlinie.WertePaare.Any())
            {
                // The main curve peak gets 5% headroom unless the upper extrapolation is higher. A
                // 100 hPa peak with a 130 hPa upper series gives 130; with a 90 hPa upper series
                // it gives 105.
                YAxisProperties.Maximum = ExtrapolierteKennlinieOben.WertePaare.Any() 
                    ? Math.Max(Kennlinie.WertePaare.Max(y => y.Y) * 1.05, ExtrapolierteKennlinieOben.WertePaare.Max(y => y.Y))
                    : Kennlinie.WertePaare.Max(y => y.Y) * 1.05;
                // The lower series is left out, since its X values all lie below the main curve.
                XAxisProperties.Maximum = ExtrapolierteKennlinieOben.WertePaare.Any() 
                    ? Math.Max(Kennlinie.XMax, ExtrapolierteKennlinieOben.XMax) 
                    : Kennlinie.XMax;
            }
        }

        /// <summary>
        /// Used for the sampled points and for the limit comparisons, so both share the same unit.
        /// </summary>
        private double GetVolumenstromInEinheit(Volumenstrom volumenstrom)
        {
            return !_inLtrProH 
                ? volumenstrom.GetGlobalValueInLs() 
                : volumenstrom.GetGlobalValueInLh();
        }

        /// <summary>
        /// Used for products without operating limits: 100 steps, all into Kennlinie, and the
        /// extrapolated series are not touched.
        /// </summary>
        private void SetKennlinien()
        {
            var max = _maxVolumenstrom;
            var stützpunktAbstand = max / 100.0;

            for (var volumenstrom = Volumenstrom.Zero; volumenstrom < max; volumenstrom += stützpunktAbstand)
            {
                var splineStützpunkt = GetSplineStützpunkt(volumenstrom);
                Kennlinie.Add(splineStützpunkt);
            }

            if (Kennlinie.WertePaare.Any())
            {
                YAxisProperties.Maximum = Kennlinie.WertePaare.Max(y => y.Y) * 1.05;
                // The highest sampled flow, one step below _maxVolumenstrom.
                XAxisProperties.Maximum = Kennlinie.WertePaare.Max(x => x.X);
            }
        }

        /// <summary>
        /// Pairs the display-unit flow with the pressure loss in hPa.
        /// </summary>
        protected WertePaar GetSplineStützpunkt(Volumenstrom volumenstrom)
        {
            return new WertePaar(GetVolumenstromInEinheit(volumenstrom), _berechneDruckVerlust(volumenstrom).GetGlobalValueInHPa());
        }
    }
}

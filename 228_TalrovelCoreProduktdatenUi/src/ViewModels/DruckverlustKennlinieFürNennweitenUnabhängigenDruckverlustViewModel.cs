/*
 * Builds a pressure-loss chart in which the caller supplies both the pressure-loss delegate and
 * the conversion of flow into the display unit, along with the tooltip units. The constructor
 * stores these, adds an optional nominal-diameter header, and calls SetKennlinie. SetKennlinie
 * samples 100 steps from zero up to the maximum flow. The first exception from either delegate
 * ends the sampling and keeps the points gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel : KennlinienViewModel
    {

        private readonly Volumenstrom _maxVolumenstrom;
        private readonly Func<Volumenstrom, DruckVerlust> _berechneDruckVerlust;
        /// <summary>
        /// Sole source of the X values; the unit is whatever this delegate returns.
        /// </summary>
        private readonly Func<Volumenstrom, double> _berechneVolumenstromInEinheit;

        public DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel(
            Func<Volumenstrom, DruckVerlust> berechneDruckVerlust,
            DatanormLink datanormLink,
            Volumenstrom maxVolumenstrom,
            int? produktNennweite,
            WertePaar betriebspunkt, 
            IMaterialRepository materialRepository,
            Func<Volumenstrom, double> berechneVolumenstromInEinheit,
            string xAchsenbeschriftung, 
            string yAchsenbeschriftung, 
            string xAchsenToolTipEinheit, 
            string yAchsenToolTipEinheit) 

        : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit) 
        {
            DatanormLink = datanormLink;
            _berechneDruckVerlust = berechneDruckVerlust;
            _berechneVolumenstromInEinheit = berechneVolumenstromInEinheit;
            Betriebspunkt = new System.Collections.Generic.List<WertePaar>{betriebspunkt};
            _maxVolumenstrom = maxVolumenstrom;

            YAchsenBeschriftung = yAchsenbeschriftung;
            DataPointToolTipLabelXAxis = Resources.Kennlinie_Volumenstrom;
            DataPointToolTipUnitXAxis = xAchsenToolTipEinheit;
            DataPointToolTipLabelYAxis = Resources.Kennlinie_Apparatedruckverlust;
            DataPointToolTipUnitYAxis = yAchsenToolTipEinheit;
            // Appended with +=, so the DN text is added after any header text already present.
            if (produktNennweite != null) AdditionalChartHeaderInfo += string.Format(Resources.Kennlinie_Header_DN, produktNennweite.Value);

            // If the delegate is null, the first call inside the loop throws. The catch then
            // breaks out of the loop, leaving an empty curve and unchanged axis maxima.
            IsKennlinieVerfügbar = _berechneDruckVerlust != null;
            SetKennlinie();
        }

        protected override void SetKennlinie()
        {
            Kennlinie = new DatenReihe();

            var max = _maxVolumenstrom;


            // A maximum of 1.2 l/s gives steps of 0.012 l/s and samples from zero up to just below
            // 1.2 l/s.
            var stützpunktAbstand = max / 100.0;

            for (var volumenstrom = Volumenstrom.Zero; volumenstrom < max; volumenstrom += stützpunktAbstand)
            {
                try
                {
                    var dp = _berechneDruckVerlust(volumenstrom);

                    var splineStützpunkt = new WertePaar(_berechneVolumenstromInEinheit(volumenstrom), dp.GetGlobalValueInHPa());

                    Kennlinie.Add(splineStützpunkt);
                }
                catch (Exception)
                {
                    // Stopping at the first failure keeps only the run of points before the first
                    // flow the delegates cannot handle.
                    break;
                }
            }

            // Guards the Max calls, which throw on an empty sequence.
            if (Kennlinie.WertePaare.Any())
            {
                YAxisProperties.Maximum = Kennlinie.WertePaare.Max(y => y.Y) * 1.05;
                XAxisProperties.Maximum = Kennlinie.WertePaare.Max(x => x.X);
            }
        }
    }
}

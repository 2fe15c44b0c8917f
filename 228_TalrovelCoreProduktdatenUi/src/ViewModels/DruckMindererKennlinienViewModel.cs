/*
 * Builds the chart data for a pressure reducer on top of the base pressure-loss view model. The
 * extra series are added only when the caller passes both an operating point and a kv operating
 * point. In that case the constructor adds several series: a horizontal total-pressure-loss line
 * at the operating point's height, a label anchor for it, and a single-point kv series. It also
 * adds a closed outline marking the part of the inherited characteristic that lies at or below
 * that line. The y axis is raised when needed so both points fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.WpfConverter;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Telerik.Charting;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class DruckMindererKennlinienViewModel 
        : DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel
    {
        /// <summary>
        /// Single-entry list holding the label anchor for the total-pressure-loss line, which is
        /// the line's left end at x = 0.
        /// </summary>
        private List<WertePaar> _gesamtDruckverlustBeschriftungsPosition;
        /// <summary>
        /// Closed outline of the control range, in the point form the chart series binds to.
        /// </summary>
        private IEnumerable<ScatterDataPoint> _regelbereich;

        /// <summary>
        /// Wraps the one kv operating point in a list so the chart can bind it as a series.
        /// </summary>
        private List<WertePaar> _kvBetriebspunkt;

        public DruckMindererKennlinienViewModel(
            Func<Volumenstrom, DruckVerlust> berechneDruckVerlust,
            DatanormLink datanormLink,
            Volumenstrom maxVolumenstrom,
            int? produktNennweite,
            WertePaar betriebspunkt,
            WertePaar kvBetriebspunkt,
            IMaterialRepository materialRepository,
            Func<Volumenstrom, double> berechneVolumenstromInEinheit,
            string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit,
            string yAchsenToolTipEinheit)
            : base(berechneDruckVerlust, datanormLink, maxVolumenstrom,
                produktNennweite, betriebspunkt, materialRepository, berechneVolumenstromInEinheit,
                xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit)
        {
            // If either point is missing, nothing below runs, so the line, its label, the kv
            // series and the control range all stay null.
            if (betriebspunkt != null && kvBetriebspunkt != null)
            {
                KvBetriebspunkt = new List<WertePaar>()
                               {
                                   kvBetriebspunkt
                               };
                // The line's right end uses the maximum flow converted to the display unit by the
                // supplied function.
                var maxVerstromInUsInEinheit = berechneVolumenstromInEinheit(maxVolumenstrom);
                GesamtDruckverlustKennlinie = new List<WertePaar>();
                // Both ends share the operating point's Y, so the line is horizontal from x = 0 to
                // the converted maximum flow. The left point is reused below as the label anchor
                // and as the outline's closing corner.
                WertePaar eineRegelstufeNichtVerbrauchtWertePaar = new WertePaar(0, betriebspunkt.Y);
                var wertePaar = new WertePaar(maxVerstromInUsInEinheit, betriebspunkt.Y);

                GesamtDruckverlustKennlinie.Add(eineRegelstufeNichtVerbrauchtWertePaar);
                GesamtDruckverlustKennlinie.Add(wertePaar);
                GesamtDruckverlustBeschriftungsPosition = new List<WertePaar>(){eineRegelstufeNichtVerbrauchtWertePaar};

                // Raises the y axis so both points fit with 10 % headroom, and never lowers it.
                // For example, an operating Y of 50 against a maximum of 40 gives 55, and a kv Y
                // of 70 then lifts it to 77.
                const double delta = 1.1;
                if (betriebspunkt.Y * delta > YAxisProperties.Maximum)
                {
                    YAxisProperties.Maximum = betriebspunkt.Y * delta;
                }
                if (kvBetriebspunkt.Y * delta > YAxisProperties.Maximum)
                {
                    YAxisProperties.Maximum = kvBetriebspunkt.Y * delta;
                }

                // Keeps, in curve order, every curve point at or below the line, and finds the
                // first point above it, where the curve has crossed the line.
                var optimaleRegelbereiche =
                    Kennlinie.WertePaare.Where(wp => wp.Y <= betriebspunkt.Y).ToList();
                var erstrMaximaleRegelstufeVeraenderteKennlininienpunkt =
                    Kennlinie.WertePaare.FirstOrDefault(wp => wp.Y > betriebspunkt.Y);

                // If no curve point lies at or below the line, Regelbereich stays null.
                if (optimaleRegelbereiche.Any())
                {
                    WertePaar erstePaar;
                    // The corner on the line takes the X of the first point above it. When the
                    // whole curve stays below the line, it takes the X of the last point instead.
                    if (erstrMaximaleRegelstufeVeraenderteKennlininienpunkt != null)
                    {
                        erstePaar = new WertePaar(erstrMaximaleRegelstufeVeraenderteKennlininienpunkt.X, betriebspunkt.Y);
                    }
                    else
                    {
                        erstePaar = new WertePaar(optimaleRegelbereiche.Last().X, betriebspunkt.Y);
                    }

                    // Closing along the line back to x = 0 completes the outline. For example,
                    // curve (0,0),(1,10),(2,40),(3,90) with line Y 50 yields
                    // (0,0),(1,10),(2,40),(3,50),(0,50).
                    optimaleRegelbereiche.Add(erstePaar);
                    optimaleRegelbereiche.Add(eineRegelstufeNichtVerbrauchtWertePaar);
                    var regelbereiche =
                        (optimaleRegelbereiche.Select(
                            wp =>
                                new ScatterDataPoint()
                                    {
                                        XValue = wp.X,
                                        YValue = wp.Y
                                    })).ToArray();
                    Regelbereich = regelbereiche;
                }
            }
        }

        public List<WertePaar> GesamtDruckverlustKennlinie { get; set; }

        /// <summary>
        /// Becomes visible only once the constructor has built the line, that is, only when both
        /// points were supplied.
        /// </summary>
        public Visibility GesamtDruckverlustKennlinieVisibility
        {
            get
            {
                if (GesamtDruckverlustKennlinie == null)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }

        }

        public List<WertePaar> GesamtDruckverlustBeschriftungsPosition
        {
            get { return _gesamtDruckverlustBeschriftungsPosition; }
            set
            {
                _gesamtDruckverlustBeschriftungsPosition = value;
                OnPropertyChanged("GesamtDruckverlustBeschriftungsPosition");
            }
        }

        public IEnumerable<ScatterDataPoint> Regelbereich
        {
            get { return _regelbereich; }
            set
            {
                _regelbereich = value;
                OnPropertyChanged("Regelbereich");
            }
        }

        public List<WertePaar> KvBetriebspunkt
        {
            get { return _kvBetriebspunkt; }
            set { _kvBetriebspunkt = value; OnPropertyChanged("KvBetriebspunkt"); }
        }
    }
}

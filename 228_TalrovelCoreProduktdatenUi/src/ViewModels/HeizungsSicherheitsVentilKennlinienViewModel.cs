/*
 * Prepares the chart for a heating safety valve. The constructor reads the response pressure from
 * the product's response-pressure curve and fixes both axis bounds from it. It then creates a
 * single scatter point at that pressure, with the Kvs value as Y. The settable axis and height
 * properties raise change notifications so a bound chart redraws.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Telerik.Charting;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class HeizungsSicherheitsVentilKennlinienViewModel : KennlinienViewModel
    {
        private double _absoluteYMax;
        private double _absoluteXMax;
        private double _diagramHeight;
        private readonly Druck _sicherheitsVentilAnsprechDruck;
        public HeizungsSicherheitsVentilKennlinienViewModel(IHeizungsSicherheitsVentil produkt, IMaterialRepository materialRepository, string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit) 
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit)
        {
            // The largest Y value of the response-pressure curve is taken as the response
            // pressure.
            _sicherheitsVentilAnsprechDruck = produkt.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.MaximalerYWert;

            // The Y bound is fixed at 200 hPa, converted to the display unit.
            AbsoluteYMax = Druck.FromHPa(200).GetGlobalValueInHPa();
            // The X axis reaches 100 hPa past the response pressure. For example, 3000 hPa gives
            // 3100 hPa before conversion to the display unit.
            AbsoluteXMax = Druck.FromHPa(_sicherheitsVentilAnsprechDruck.InHPa + 100).GetGlobalValueInHPa();

            DatanormLink = produkt.DatanormLink;
            SetChartHeader(produkt);

            SicherheitsVentilAnsprechDruck = new List<ScatterDataPoint>
            {
                new ScatterDataPoint
                {
                    // A missing Kvs value gives NaN as Y, so the point has no vertical position.
                    XValue = produkt.WärmeerzeugerKennlinien.AnsprechdruckKennlinie.MaximalerYWert.GetGlobalValueInHPa(), YValue = produkt.KvsWert?.GetGlobalValueInM3H() ?? double.NaN
                },
            };
        }

        /// <summary>
        /// Two lines: the label, then the response pressure in the display unit.
        /// </summary>
        public string SicherheitsVentilAnsprechDruckToolTip => $"{Resources.Kennlinie_Sicherheitsventilansprechdruck}{Environment.NewLine}{_sicherheitsVentilAnsprechDruck.GetGlobalDisplayStringInHPa()}";

        public double AbsoluteYMax
        {
            get => _absoluteYMax;
            set
            {
                _absoluteYMax = value;
                OnPropertyChanged(nameof(AbsoluteYMax));
            }
        }

        public double AbsoluteXMax
        {
            get => _absoluteXMax;
            set
            {
                _absoluteXMax = value;
                OnPropertyChanged(nameof(AbsoluteXMax));
            }
        }

        /// <summary>
        /// Both header lines simply read Kurztext1 and Kurztext2; they raise no change notification
        /// of their own.
        /// </summary>
        public string ChartHeaderZeile1 => Kurztext1;

        public string ChartHeaderZeile2 => Kurztext2;

        /// <summary>
        /// Not set in this class; it changes only through its setter.
        /// </summary>
        public double DiagramHeight
        {
            get => _diagramHeight;
            set
            {
                _diagramHeight = value;
                OnPropertyChanged(nameof(DiagramHeight));
            }

        }

        public List<ScatterDataPoint> SicherheitsVentilAnsprechDruck { get; set; }
    }

}

/*
 * Builds the chart view model for a manually adjusted throttle valve's characteristic curve, with
 * the setting value on X and the kV value on Y, and marks the current valve setting as an
 * operating point. The constructor fills labels, tooltips and header text, then calls SetKennlinie
 * with the valve, and finally derives Betriebspunkt from the setting through the valve's kV
 * calculation.
 */
using System.Collections.Generic;
using Talrovel.Core.Material.Contracts;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Core.Produktdaten.Ui.Properties;


namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class KennlinieStatischesRegulierVentilViewModel : DrosselArmaturKennlinienViewModel
    {
        public KennlinieStatischesRegulierVentilViewModel(IDrosselArmaturManuell drosselArmaturManuell, IMaterialRepository materialRepository,
                                                         
                                                          VentilEinstellung ventilEinstellung,  string xAchsenbeschriftung, string yAchsenbeschriftung,
                                                          string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, DruckVerlust? druckVerlust)
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit,
                   yAchsenToolTipEinheit, druckVerlust)
        {
            // Y values use the percentage converter tag instead of the base default of Leistung.
            YvalueKennung = CommonValueConverterTag.PercentageValue;
            // This replaces the volume-flow X tooltip label that the base constructor sets,
            // because X here is the valve setting.
            DataPointToolTipLabelXAxis = Resources.Kennlinie_Einstellwert;
            DataPointToolTipUnitXAxis = xAchsenToolTipEinheit;
            DataPointToolTipLabelYAxis = Resources.Kennlinie_kV_Wert;
            DataPointToolTipUnitYAxis = yAchsenToolTipEinheit;
            DatanormLink = drosselArmaturManuell.DatanormLink;
            // The header is built directly from resource text and the valve description, not
            // through SetChartHeader, so no article lookup happens.
            Kurztext1 = Resources.Kennlinie_Statisches_Regulierventil + " - " + drosselArmaturManuell.Beschreibung;
            SetKennlinie(drosselArmaturManuell);
            // This is assigned last and is left null when no valve setting is supplied.
            Betriebspunkt = TrySetBetriebspunkt(ventilEinstellung, drosselArmaturManuell);
        }

        private List<Common.Physics.Kennlinien.WertePaar> TrySetBetriebspunkt(VentilEinstellung ventilEinstellung,
                                                             IDrosselArmaturManuell drosselArmaturManuell)
        {
            if (ventilEinstellung == null)
            {
                return null;
            }

            double ventilkennung;
            // The setting is turned into text and parsed back with the current culture. The
            // TryParse result is ignored, so an unparsable string leaves ventilkennung at 0 and
            // the kV value is then computed for setting 0.
            double.TryParse(ventilEinstellung.GetEinstellungAsString("F1"), out ventilkennung);
            var kV = drosselArmaturManuell.TryBerechneKvwert(ventilkennung).Value;
            // Returns a one-point list; for example, setting 2.5 with a kV of 1.2 m³/h gives the
            // pair (2.5, 1.2).
            return new List<Common.Physics.Kennlinien.WertePaar>() { new Common.Physics.Kennlinien.WertePaar(ventilkennung, kV.GetGlobalValueInM3H()) };

        }
    }
}

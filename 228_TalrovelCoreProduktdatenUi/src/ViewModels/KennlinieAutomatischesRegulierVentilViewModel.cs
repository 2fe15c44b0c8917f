/*
 * Shows a thermal regulating valve's curve as temperature on X against Kv value on Y. The
 * constructor sets converter tags and tooltip texts, builds the header from the product
 * description, and then calls SetKennlinie. SetKennlinie converts the product's curve into display
 * units and scales both axes from the curve and the valve's adjustment range.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;
using System.Linq;
using KvWert = Talrovel.Common.Domaintypes.Hydraulik.KvWert;
using Temperatur = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur;
using TemperaturDifferenz = Talrovel.Common.Domaintypes.Thermodynamik.TemperaturDifferenz;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class KennlinieAutomatischesRegulierVentilViewModel : DrosselArmaturKennlinienViewModel
    {
        public KennlinieAutomatischesRegulierVentilViewModel(IDrosselArmaturAutomatisch drosselArmaturAutomatisch, IMaterialRepository materialRepository, WertePaar betriebspunkt, string xAchsenbeschriftung, string yAchsenbeschriftung, string xAchsenToolTipEinheit, string yAchsenToolTipEinheit, DruckVerlust? druckVerlust)
            : base(materialRepository, xAchsenbeschriftung, yAchsenbeschriftung, xAchsenToolTipEinheit, yAchsenToolTipEinheit, druckVerlust)
        {
            XvalueKennung = CommonValueConverterTag.Temperatur;
            YvalueKennung = CommonValueConverterTag.KvWertInM3H;

            DataPointToolTipLabelXAxis = Resources.Kennlinie_Temperatur;
            DataPointToolTipUnitXAxis = xAchsenToolTipEinheit;
            DataPointToolTipLabelYAxis = Resources.Kennlinie_kV_Wert;
            DataPointToolTipUnitYAxis = yAchsenToolTipEinheit;

            DatanormLink = drosselArmaturAutomatisch.DatanormLink;
            Kurztext1 = Resources.Kennlinie_Thermisches_Regulierventil + " - " + drosselArmaturAutomatisch.Beschreibung;
            SetKennlinie(drosselArmaturAutomatisch);
            // The operating point is only replaced when one is given.
            if (betriebspunkt != null) Betriebspunkt = new System.Collections.Generic.List<WertePaar>{betriebspunkt};
        }

        protected override void SetKennlinie(IArmatur armatur)
        {
            // A direct cast, so passing any other IArmatur throws InvalidCastException.
            var automatischeArmatur = (IDrosselArmaturAutomatisch)armatur;
            var kennlinie = automatischeArmatur.Kennlinie;

            // Source X is read as °C and Y as m³/h, and each is converted to the display unit.
            Kennlinie = new DatenReihe(kennlinie.WertePaare.Select(wp =>
                new WertePaar(
                    Temperatur.FromGradC(wp.X).GetGlobalValueInGradC(),
                    KvWert.FromM3ProH(wp.Y).GetGlobalValueInM3H())));
            
            // Max throws on an empty curve, so the product curve needs at least one point.
            var maxKvWert = Kennlinie.WertePaare.Max(o => o.Y);
            // The Y axis runs from 0 to 110% of the peak Kv, so a peak of 2.0 gives 2.2.
            YAxisProperties.BerechneSkalierung( 0,1.1 * maxKvWert);

            // The 10 K difference is converted as a difference, so subtracting it works in
            // Fahrenheit as well as Celsius.
            var minTemp = (TemperaturDifferenz.FromKelvin(10)).GetGlobalValueInK();
            // The X axis starts 10 K below the minimum setting; a 40 °C setting gives 30 °C.
            var xMinTemp = Temperatur.FromGradC(automatischeArmatur.AuslegungsBereich.MinAdjustment).GetGlobalValueInGradC() - minTemp;

            // The upper X bound is at least 68 °C. The setting is converted first, so both
            // values share the display unit.
            var maxTemp = Math.Max(Temperatur.FromGradC(automatischeArmatur.AuslegungsBereich.MaxAdjustment).GetGlobalValueInGradC(), Temperatur.FromGradC(68).GetGlobalValueInGradC());
            XAxisProperties.BerechneSkalierung(xMinTemp, maxTemp);
        }
    }
}

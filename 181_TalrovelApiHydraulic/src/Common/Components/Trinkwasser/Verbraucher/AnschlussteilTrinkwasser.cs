/*
 * A drinking-water connection fitting consumer that adds four double values to the shared consumer
 * base: geodetic height, Volumenstrom, SummenVolumenstrom and Fließdruck. It is built either from
 * individual component fields or from a ComponentData object. Both paths set the same four values
 * after the base constructor has run. Each value carries a ValueDescription giving its label key,
 * unit and number format.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Utility;
using System;
using System.ComponentModel;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    [Serializable]
    [DisplayName("Anschlussteil (Trinkwasser)")]
    public sealed class AnschlussteilTrinkwasser : Components.Trinkwasser.Verbraucher.Verbraucher
    {
        /// <summary>
        /// The parameter order differs from the base call: ortsKennzeichnungsSystem comes after
        /// nutzungseinheit here but is passed last to the base.
        /// </summary>
        public AnschlussteilTrinkwasser(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double geodätischehöheinmeter, double volumenstrom, double fließdruck, double summenvolumenstrom, bool istspülrelevant, string durchflussberechnung, string nutzungsart, string nutzungseinheit, string ortsKennzeichnungsSystem, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, istspülrelevant, durchflussberechnung, nutzungsart, nutzungseinheit, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz, ortsKennzeichnungsSystem)
        {
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Volumenstrom = volumenstrom;
            Fließdruck = fließdruck;
            SummenVolumenstrom = summenvolumenstrom;
        }

        /// <summary>
        /// This overload takes no ortsKennzeichnungsSystem parameter and hands componentdata to the
        /// base unchanged.
        /// </summary>
        public AnschlussteilTrinkwasser(ComponentData.ComponentData componentdata, double geodätischehöheinmeter, double volumenstrom, double fließdruck, double summenvolumenstrom, bool istspülrelevant, string durchflussberechnung, string nutzungsart, string nutzungseinheit, double? simSpültechnikEntnahmedauerInSekunden, double? simSpültechnikEntnahmeVolumenInLiter, string simSpültechnikEntnahmeSequenz)
            : base(componentdata, istspülrelevant, durchflussberechnung, nutzungsart, nutzungseinheit, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz)
        {
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Volumenstrom = volumenstrom;
            Fließdruck = fließdruck;
            SummenVolumenstrom = summenvolumenstrom;
        }

        /// <summary>
        /// F0 rounds to whole hectopascals, so 1234.6 shows as 1235.
        /// </summary>
        [ValueDescription("Mindestfließdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Fließdruck { get; }

        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }

        /// <summary>
        /// Fullformat is a template with {0} and {unit} placeholders. F2 shows two decimals, so
        /// 0.456 displays as 0.46.
        /// </summary>
        [ValueDescription("Summendurchfluss", Unit = "l/s", ValueFormat = "F2", Fullformat = "Summe Vr={0}{unit}")]
        public double SummenVolumenstrom { get; }

        [ValueDescription("Größter Verbraucher", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }
    }
}

/*
 * Holds the design data of a connection fitting displayed as Anschlussteil (RW). The shared
 * article and CAD data go to Component, and four values are kept get-only: a connection value, a
 * flow path number, a minimum nominal size and a pump flow. It carries the same four values as
 * AnschlussteilAbwasser but none of its Abflussberechnung, Abflusskennzahl or SummeDu.
 */
using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

using Talrovel.Api.Hydraulic.Common.ComponentData;



namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    [Serializable]
    [DisplayName("Anschlussteil (RW)")]
    public sealed class Anschlussteilrw : Allgemein.Component
    {
        /// <summary>
        /// Stores the four values unchecked, and the base call reorders the shared arguments into
        /// Component's order.
        /// </summary>
        public Anschlussteilrw(double anschlusswert, int fließwegnummer , int mindestnennweite, double pumpenvolumenstrom, ArticleNumber artikelnummer, string ausgelegterartikel , CadHandle bauteilhandle , string bauteilid , string bauteilklasse, string bauteilsymbol , ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            :  base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {

            Anschlusswert = anschlusswert;
            FließwegNummer = fließwegnummer;
            MindestNennweite = mindestnennweite;
            PumpenVolumenstrom = pumpenvolumenstrom;
        }

        /// <summary>
        /// Lists fließwegnummer before anschlusswert, unlike the first constructor. The two doubles
        /// anschlusswert and pumpenvolumenstrom still compile if they are swapped.
        /// </summary>
        public Anschlussteilrw(ComponentData.ComponentData componentdata, int fließwegnummer, double anschlusswert, int mindestnennweite, double pumpenvolumenstrom)
            : base(componentdata)
        {
            
            FließwegNummer = fließwegnummer;
            Anschlusswert = anschlusswert;
            MindestNennweite = mindestnennweite;
            PumpenVolumenstrom = pumpenvolumenstrom;
        }

        [ValueDescription("Anschlusswert", Unit = "l/s", ValueFormat = "F2", Fullformat = "DU={0}{unit}")]
        public double Anschlusswert { get; }

        [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
        public int FließwegNummer { get; }

        /// <summary>
        /// Labelled Nennweite like the inherited Nennweite, so two values show under that label.
        /// </summary>
        [ValueDescription("Nennweite", Fullformat = "DN{0}")]
        public int MindestNennweite { get; }

        [ValueDescription("Pumpenvolumenstrom", Unit = "l/s", ValueFormat = "F2")]
        public double PumpenVolumenstrom { get; }
    }
}

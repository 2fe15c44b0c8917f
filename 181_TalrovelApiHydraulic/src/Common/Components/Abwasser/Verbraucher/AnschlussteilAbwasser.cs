/*
 * Holds the fixed design data of one wastewater connection fitting. The shared article and CAD
 * data go to Component, and seven drainage values are kept in get-only properties that either
 * constructor sets once. The first constructor takes every value loose, and the second takes the
 * shared part as one ComponentData. Each ValueDescription attribute gives a label and, for some
 * values, a unit and a number format.
 */
using System;

using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    [Serializable]
    public sealed class AnschlussteilAbwasser : Component
    {
        /// <summary>
        /// Copies the values as given, with no range checks. The base call reorders the shared
        /// arguments into Component's order, which puts ausgelegterartikel before artikelnummer.
        /// </summary>
        public AnschlussteilAbwasser(string abflussberechnung, double abflusskennzahl, double anschlusswert, int fließwegnummer , int mindestnennweite, double pumpenvolumenstrom, double summedu, ArticleNumber artikelnummer, string ausgelegterartikel , CadHandle bauteilhandle , string bauteilid , string bauteilklasse , string bauteilsymbol , ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            Abflussberechnung = abflussberechnung;
            Abflusskennzahl = abflusskennzahl;
            Anschlusswert = anschlusswert;
            FließwegNummer = fließwegnummer;
            MindestNennweite = mindestnennweite;
            PumpenVolumenstrom = pumpenvolumenstrom;
            SummeDu = summedu;
        }

        /// <summary>
        /// Takes the values in a different order from the first constructor. Four of them are
        /// double, so swapped arguments still compile; match them by name against the assignments
        /// below.
        /// </summary>
        public AnschlussteilAbwasser(ComponentData.ComponentData componentdata, int fließwegnummer, double anschlusswert, int mindestnennweite, double pumpenvolumenstrom, double summedu, string abflussberechnung, double abflusskennzahl)
            : base(componentdata)
        {
            FließwegNummer = fließwegnummer;
            Anschlusswert = anschlusswert;
            MindestNennweite = mindestnennweite;
            PumpenVolumenstrom = pumpenvolumenstrom;
            SummeDu = summedu;
            Abflussberechnung = abflussberechnung;
            Abflusskennzahl = abflusskennzahl;
        }

        [ValueDescription("Abflussberechnung")]
        public string Abflussberechnung { get; }

        [ValueDescription("Abflusskennzahl", Fullformat = "K: {0}")]
        public double Abflusskennzahl { get; }

        /// <summary>
        /// Shown under the label Größter Verbraucher with a DU prefix, not under its property name.
        /// </summary>
        [ValueDescription("Größter Verbraucher", Unit = "l/s", ValueFormat = "F2", Fullformat = "DU={0}{unit}")]
        public double Anschlusswert { get; }

        [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
        public int FließwegNummer { get; }

        /// <summary>
        /// Labelled Nennweite like the inherited Nennweite, so two values of this component show
        /// under that label.
        /// </summary>
        [ValueDescription("Nennweite", Fullformat = "DN{0}")]
        public int MindestNennweite { get; }

        [ValueDescription("Pumpenvolumenstrom", Unit = "l/s", ValueFormat = "F2")]
        public double PumpenVolumenstrom { get; }

        [ValueDescription("Summe DU", Unit = "l/s", ValueFormat = "F2")]
        public double SummeDu { get; }
    }
}

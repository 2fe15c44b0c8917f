/*
 * Holds a wastewater safety separation station as a sealed component with four discharge values: a
 * calculation-method text, a discharge coefficient, a connection value and a flow path number.
 * Both constructors set these after the base part is built, but their parameter orders differ.
 * Callers must match the order of the constructor they use.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    /// <summary>
    /// Sicherheitstrennstation (Abwasser)
    /// </summary>
    [Serializable]
    public sealed class SicherheitstrennstationAbwasser : Component
    {
        public SicherheitstrennstationAbwasser(String abflussberechnung, Double abflusskennzahl, Double anschlusswert, int fließwegnummer,
           ArticleNumber artikelnummer, String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse,
           String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
           : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            Abflussberechnung = abflussberechnung;
            Abflusskennzahl = abflusskennzahl;
            Anschlusswert = anschlusswert;
            FließwegNummer = fließwegnummer;
        }

        /// <summary>
        /// In this constructor fließwegnummer comes first and abflussberechnung third. The two
        /// doubles are also in swapped positions compared with the first constructor, and the
        /// compiler cannot catch a mix-up between them.
        /// </summary>
        public SicherheitstrennstationAbwasser(ComponentData.ComponentData componentdata, Int32 fließwegnummer, Double anschlusswert, String abflussberechnung, Double abflusskennzahl) : base(componentdata)
        {
            FließwegNummer = fließwegnummer;
            Anschlusswert = anschlusswert;
            Abflussberechnung = abflussberechnung;
            Abflusskennzahl = abflusskennzahl;
        }

        [ValueDescription("Abflussberechnung")]
        public String Abflussberechnung { get; }

        /// <summary>
        /// The coefficient has no unit or number format, only the K: template. Anschlusswert, by
        /// contrast, shows two decimals in l/s.
        /// </summary>
        [ValueDescription("Abflusskennzahl", Fullformat = "K: {0}")]
        public Double Abflusskennzahl { get; }

        [ValueDescription("Anschlusswert", Unit = "l/s", ValueFormat = "F2", Fullformat = "DU={0}{unit}")]
        public Double Anschlusswert { get; }

        /// <summary>
        /// F0 on an Int32 prints the whole number unchanged, so 3 shows as 3.
        /// </summary>
        [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
        public Int32 FließwegNummer { get; }
    }
}

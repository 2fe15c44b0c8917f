using System;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Hydraulischeweiche - Component class
    /// </summary>
    [Serializable]
    public sealed class Hydraulischeweiche : Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Hydraulischeweiche"/> class.
        /// </summary>
        /// <param name="inhalt">Inhalt</param>
        /// <param name="internermassenstrominkgproh">Interner Massenstrom in kg/h</param>
        /// <param name="kvwert">Kv-Wert</param>
        /// <param name="querschnittsflächeinquadratmillimeter">Querschnittsfläche in mm²</param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="ausgelegterartikel">Artikelbezeichnung</param>
        /// <param name="bauteilhandle">CAD-Handle</param>
        /// <param name="bauteilid">Bauteil-ID</param>
        /// <param name="bauteilklasse">Bauteilklasse (Katalogsystem)</param>
        /// <param name="bauteilsymbol">Bauteilsymbol (Katalogsystem)</param>
        /// <param name="hersteller">Hersteller</param>
        /// <param name="kurztext1">Kurztext 1</param>
        /// <param name="kurztext2">Kurztext 2</param>
        /// <param name="nennweite">Nennweite</param>
        /// <param name="produktlink">Produktlink</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnungssystem</param>
        public Hydraulischeweiche(double inhalt, double internermassenstrominkgproh, double kvwert, double querschnittsflächeinquadratmillimeter, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            Inhalt = inhalt;
            InternerMassenstromInKgProH = internermassenstrominkgproh;
            KvWert = kvwert;
            QuerschnittsflächeInQuadratMillimeter = querschnittsflächeinquadratmillimeter;

        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public Hydraulischeweiche(ComponentData.ComponentData componentdata, 
             double internermassenstrominkgproh,
             double inhalt,
             double kvwert,
             double querschnittsflächeinquadratmillimeter) : base(componentdata)
        {
            InternerMassenstromInKgProH = internermassenstrominkgproh;
            Inhalt = inhalt;
            KvWert = kvwert;            
            QuerschnittsflächeInQuadratMillimeter = querschnittsflächeinquadratmillimeter;
        }

        #region Public Properties

        /// <summary>
        /// Inhalt
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F2")]
        public double Inhalt { get; }

        /// <summary>
        /// Interner Massenstrom
        /// </summary>
        [ValueDescription("Interner Massenstrom", Unit = "kg/h", ValueFormat = "F2")]
        public double InternerMassenstromInKgProH { get; }

        /// <summary>
        /// Kv-Wert
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }

        /// <summary>
        /// Querschnitt
        /// </summary>
        [ValueDescription("Querschnitt", Unit = "mm²", ValueFormat = "F2")]
        public double QuerschnittsflächeInQuadratMillimeter { get; }

        #endregion
    }
}

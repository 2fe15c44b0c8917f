/*
 * Models a buffer storage tank that water flows through as a Component with ten read-only values:
 * volume, internal mass flow, Kv value, cross-section, recharge power, two bridging times, minimum
 * volume and two charging times. The first constructor takes the article and catalogue fields and
 * forwards them to the base in the base's own order. The serialisation constructor passes a
 * ComponentData instead, and each constructor then copies the same ten values. Only
 * LadezeitBeiSpitzeInMin is nullable, so it alone can hold no value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Pufferspeicher - Component class
    /// </summary>
    [Serializable]
    [DisplayName("Pufferspeicher, durchflossen")]
    public sealed class PufferspeicherDurchflossen : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PufferspeicherDurchflossen"/> class.
        /// </summary>
        /// <param name="ausgelegterartikel">Artikelbezeichnung</param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="bauteilhandle">Bauteilhandle</param>
        /// <param name="bauteilklasse">Bauteilklasse</param>
        /// <param name="bauteilsymbol">Bauteilsymbol</param>
        /// <param name="hersteller">Hersteller</param>
        /// <param name="kurztext1">Kurztext 1</param>
        /// <param name="kurztext2">Kurztext 2</param>
        /// <param name="bauteilid">Bauteil-ID</param>
        /// <param name="produktlink">Produktlink</param>
        /// <param name="nennweite">Nennweite</param>
        /// <param name="internermassenstrominkgproh">Interner Massenstrom in kg/h</param>
        /// <param name="inhalt">Inhalt in l</param>
        /// <param name="kvwert">Kv-Wert</param>
        /// <param name="querschnittsflächeinquadratmillimeter">Querschnittsfläche in mm²</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnungssystem</param>
        /// <param name="nachladeLeistungInWatt">Nachladeleistung in W</param>
        /// <param name="überbrückungszeitSollInMin">Überbrückungszeit soll in min</param>
        /// <param name="volumenMinInLiter">Volumen min in l</param>
        /// <param name="überbrückungszeitIstInMin">Überbrückungszeit ist in min</param>
        /// <param name="ladezeitBeiSpitzeInMin">Ladezeit bei Spitze in min</param>
        /// <param name="ladezeitOhneLastInMin">Ladezeit ohne Last in min</param>
        public PufferspeicherDurchflossen(
            string ausgelegterartikel,
            ArticleNumber artikelnummer,
            CadHandle bauteilhandle, 
            string bauteilklasse, 
            string bauteilsymbol,
            ManufacturerId hersteller, 
            string kurztext1, 
            string kurztext2, 
            string bauteilid, 
            string produktlink,
            int nennweite, 
            double internermassenstrominkgproh, 
            double inhalt, 
            double kvwert, 
            double querschnittsflächeinquadratmillimeter,
            string ortsKennzeichnungsSystem,
            double nachladeLeistungInWatt,
            double überbrückungszeitSollInMin,
            double volumenMinInLiter,
            double überbrückungszeitIstInMin,
            double? ladezeitBeiSpitzeInMin,
            double ladezeitOhneLastInMin
            )
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            // Values are stored exactly as given, with no unit conversion: mass flow in kg/h,
            // volume in litres, cross-section in mm². For instance, a flow of 1 m³/h of water is
            // about 1000 kg/h and must be passed as such.
            InternerMassenstromInKgProH = internermassenstrominkgproh;
            Inhalt = inhalt;
            KvWert = kvwert;
            // The cross-section is expected in mm², so a cross-section of 0.01 m² is passed as
            // 10000.
            QuerschnittsflächeInQuadratMillimeter = querschnittsflächeinquadratmillimeter;
            // Recharge power is in watts, not kilowatts, so 15 kW arrives as 15000.
            NachladeLeistungInWatt = nachladeLeistungInWatt;
            // The target and actual bridging times are both in minutes and are stored separately.
            // The class does not compare them, so whether the actual time meets the target is for
            // the caller to judge.
            ÜberbrückungszeitSollInMin = überbrückungszeitSollInMin;
            VolumenMinInLiter = volumenMinInLiter;
            ÜberbrückungszeitIstInMin = überbrückungszeitIstInMin;
            // This is the only nullable property, and null passes through unchanged.
            // LadezeitOhneLastInMin is a plain double and always holds a number, zero included.
            LadezeitBeiSpitzeInMin = ladezeitBeiSpitzeInMin;
            LadezeitOhneLastInMin = ladezeitOhneLastInMin;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public PufferspeicherDurchflossen(ComponentData.ComponentData componentdata, 
             double internermassenstrominkgproh,
            double inhalt,
             double kvwert,
             double querschnittsflächeinquadratmillimeter,
              double nachladeLeistungInWatt,
            double überbrückungszeitSollInMin,                    
            double  volumenMinInLiter,
        double  überbrückungszeitIstInMin,
        double? ladezeitBeiSpitzeInMin,
        double ladezeitOhneLastInMin) 
            : base(componentdata)
        {
            // The serialisation overload keeps the ten values in the same order as the first
            // constructor, so the two assignment blocks match line by line. Only the catalogue
            // fields and ortsKennzeichnungsSystem are replaced by componentdata.
            InternerMassenstromInKgProH = internermassenstrominkgproh;
            Inhalt = inhalt;
            KvWert = kvwert;            
            QuerschnittsflächeInQuadratMillimeter = querschnittsflächeinquadratmillimeter;
            NachladeLeistungInWatt = nachladeLeistungInWatt;
            ÜberbrückungszeitSollInMin = überbrückungszeitSollInMin;
            // VolumenMinInLiter sits beside Inhalt as a separate litre value, and the two are
            // never checked against each other. Inhalt 800 with VolumenMinInLiter 1000 is accepted
            // as given.
            VolumenMinInLiter = volumenMinInLiter;
            ÜberbrückungszeitIstInMin = überbrückungszeitIstInMin;
            LadezeitBeiSpitzeInMin = ladezeitBeiSpitzeInMin;
            // Because the properties are get-only auto-properties, these constructor assignments
            // are the only place their values are set, and an instance cannot change after
            // construction.
            LadezeitOhneLastInMin = ladezeitOhneLastInMin;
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

        /// <summary>
        /// NachladeLeistung
        /// </summary>
        [ValueDescription("Nachladeleistung", Unit = "W", ValueFormat = "F0")]
        public double NachladeLeistungInWatt { get; }

        /// <summary>
        /// Überbrückungszeit soll
        /// </summary>
        [ValueDescription("Überbrückungszeit soll", Unit = "min", ValueFormat = "F0")]
        public double ÜberbrückungszeitSollInMin { get; }

        /// <summary>
        /// Volumen min
        /// </summary>
        [ValueDescription("Volumen min", Unit = "l", ValueFormat = "F2")]
        public double VolumenMinInLiter { get; }

        /// <summary>
        /// Überbrückungszeit ist
        /// </summary>
        [ValueDescription("Überbrückungszeit ist", Unit = "min", ValueFormat = "F0")]
        public double ÜberbrückungszeitIstInMin { get; }

        /// <summary>
        /// Ladezeit bei Spitze
        /// </summary>
        [ValueDescription("Ladezeit bei Spitze", Unit = "min", ValueFormat = "F0")]
        public double? LadezeitBeiSpitzeInMin { get; }

        /// <summary>
        /// Ladezeit ohne Last
        /// </summary>
        [ValueDescription("Ladezeit ohne Last", Unit = "min", ValueFormat = "F0")]
        public double LadezeitOhneLastInMin { get; }

        #endregion

    }
}

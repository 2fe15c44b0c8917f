/*
 * A single drinking-water consumer that extends the shared consumer base with its flow-path
 * values. These are flow, pressure, height and volume numbers for PWC and PWH, plus text fields
 * such as Komfortklasse, Ausstattungsmuster and Vorwandsystem. Two constructors exist: one takes
 * the individual component fields and one takes a ComponentData object. Both copy the same set of
 * values into read-only properties after the base constructor has run. Each property carries a
 * ValueDescription whose label key, unit and format string describe how the value is shown.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    [Serializable]
    public sealed class Einzelverbraucher : Components.Trinkwasser.Verbraucher.Verbraucher, IHatKomfortklasseProperty
    {
        /// <summary>
        /// Every value is positional, and many neighbouring parameters share the type double or
        /// string, so swapped arguments compile without error. Call sites must follow this exact
        /// order. Only the two Ausstoßzeit values are nullable, so they alone can be left without a
        /// number; every other double always holds one, 0 included.
        /// </summary>
        public Einzelverbraucher(string ausgelegterartikel,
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
            double? ausstoßzeitpwcInSek,
            double? ausstoßzeitpwhInSek,
            string fließwegid,
            double fließweglänge,
            string fließwegnummern,
            double geodätischehöhendifferenz,
            double geodätischerdruckverlust,
            double nichtzirkulierendesvolumen,
            double pwcpfl,
            double pwhpfl,
            double pwcruhedruck,
            double pwhruhedruck,
            double volumenstrom,
            double berechnungsdurchflussnachdin,
            string berechnungsmethode,
            double geodätischehöheinmeter,
            double fließdruck,
            double durchflussmengenbegrenzunginltrpromin,
            bool istspülrelevant,
            double zapfvolumenstrom,
            string komfortklasse,
            double maximalerdifferenzdruckpwcpwh,
            string ausstattungsmuster,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            string vorwandsystem,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz,
            string ortsKennzeichnungsSystem
            ) : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse,
                bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink,
                nennweite, istspülrelevant, durchflussberechnung, nutzungsart, nutzungseinheit,
                simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter,
                simSpültechnikEntnahmeSequenz, ortsKennzeichnungsSystem)
        {
            // Both constructors assign this same list. A property added to one must also be
            // assigned in the other, or it keeps its default value (0 or null) on that path.
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            AusstoßzeitPwhInSek = ausstoßzeitpwhInSek;
            FließwegId = fließwegid;
            FließwegLänge = fließweglänge;
            FließwegNummern = fließwegnummern;
            GeodätischeHöhendifferenz = geodätischehöhendifferenz;
            GeodätischerDruckverlust = geodätischerdruckverlust;
            NichtZirkulierendesVolumen = nichtzirkulierendesvolumen;
            PwcpFl = pwcpfl;
            PwhpFl = pwhpfl;
            PwcRuhedruck = pwcruhedruck;
            PwhRuhedruck = pwhruhedruck;
            Volumenstrom = volumenstrom;
            BerechnungsdurchflussNachDin = berechnungsdurchflussnachdin;
            BerechnungsMethode = berechnungsmethode;
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Fließdruck = fließdruck;
            DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            Zapfvolumenstrom = zapfvolumenstrom;
            Komfortklasse = komfortklasse;
            MaximalerDifferenzdruckPwcPwh = maximalerdifferenzdruckpwcpwh;
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
        }

        /// <summary>
        /// Takes the same values as the first constructor except the individual component fields,
        /// which arrive as componentdata. This overload also takes no ortsKennzeichnungsSystem and
        /// passes none to the base.
        /// </summary>
        public Einzelverbraucher(ComponentData.ComponentData componentdata,
            double? ausstoßzeitpwcInSek,
            double? ausstoßzeitpwhInSek,
            string fließwegid,
            double fließweglänge,
            string fließwegnummern,
            double geodätischehöhendifferenz,
            double geodätischerdruckverlust,
            double nichtzirkulierendesvolumen,
            double pwcpfl,
            double pwhpfl,
            double pwcruhedruck,
            double pwhruhedruck,
            double volumenstrom,
            double berechnungsdurchflussnachdin,
            string berechnungsmethode,
            double geodätischehöheinmeter,
            double fließdruck,
            double durchflussmengenbegrenzunginltrpromin,
            bool istspülrelevant,
            double zapfvolumenstrom,
            string komfortklasse,
            double maximalerdifferenzdruckpwcpwh,
            string ausstattungsmuster,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            string vorwandsystem,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz
            ) : base(componentdata, istspülrelevant, durchflussberechnung,
                nutzungsart, nutzungseinheit,
                simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter,
                simSpültechnikEntnahmeSequenz)
        {
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            AusstoßzeitPwhInSek = ausstoßzeitpwhInSek;
            FließwegId = fließwegid;
            FließwegLänge = fließweglänge;
            FließwegNummern = fließwegnummern;
            GeodätischeHöhendifferenz = geodätischehöhendifferenz;
            GeodätischerDruckverlust = geodätischerdruckverlust;
            NichtZirkulierendesVolumen = nichtzirkulierendesvolumen;
            PwcpFl = pwcpfl;
            PwhpFl = pwhpfl;
            PwcRuhedruck = pwcruhedruck;
            PwhRuhedruck = pwhruhedruck;
            Volumenstrom = volumenstrom;
            BerechnungsdurchflussNachDin = berechnungsdurchflussnachdin;
            BerechnungsMethode = berechnungsmethode;
            GeodätischeHöheInMeter = geodätischehöheinmeter;
            Fließdruck = fließdruck;
            DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            Zapfvolumenstrom = zapfvolumenstrom;
            Komfortklasse = komfortklasse;
            MaximalerDifferenzdruckPwcPwh = maximalerdifferenzdruckpwcpwh;
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
        }

        /// <summary>
        /// Text properties give only a description, so Unit, ValueFormat and Fullformat stay at
        /// their empty defaults.
        /// </summary>
        [ValueDescription("Ausstattungsmuster")]
        public string Ausstattungsmuster { get; }

        /// <summary>
        /// As on AnschlussteilTrinkwasser.SummenVolumenstrom, ValueFormat gives the number format
        /// and Fullformat a template with {0} and {unit} placeholders.
        /// </summary>
        [ValueDescription("Ausstoßzeit PWC", Unit = "s", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double? AusstoßzeitPwcInSek { get; }

        [ValueDescription("Ausstoßzeit PWH", Unit = "s", ValueFormat = "F0", Fullformat = "PWH: {0}{unit}")]
        public double? AusstoßzeitPwhInSek { get; }

        /// <summary>
        /// This is kept apart from Volumenstrom: the constructors take berechnungsdurchflussnachdin
        /// and volumenstrom as separate arguments, both in l/s.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss DIN", Unit = "l/s", ValueFormat = "F2")]
        public double BerechnungsdurchflussNachDin { get; }

        [ValueDescription("Berechnungsmethode")]
        public string BerechnungsMethode { get; }

        /// <summary>
        /// The unit is l/min, not the l/s used by the flow values. F1 shows one decimal, so 12.34
        /// displays as 12.3.
        /// </summary>
        [ValueDescription("DMB", Unit = "l/min", ValueFormat = "F1")]
        public double DurchflussMengenBegrenzungInLtrProMin { get; }

        /// <summary>
        /// Uses the same label key, unit and format as AnschlussteilTrinkwasser.Fließdruck, so both
        /// show under the same localized label.
        /// </summary>
        [ValueDescription("Mindestfließdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Fließdruck { get; }

        /// <summary>
        /// This is the only property here marked ValueVisibility.Private; every other property
        /// keeps the default Public.
        /// </summary>
        [ValueDescription("FließwegId", Visibility = ValueVisibility.Private)]
        public string FließwegId { get; }

        [ValueDescription("Fließweglänge", Unit = "m", ValueFormat = "F2")]
        public double FließwegLänge { get; }

        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }

        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöheInMeter { get; }

        [ValueDescription("Geodätische Höhendifferenz", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöhendifferenz { get; }

        /// <summary>
        /// F0 drops the decimals with rounding, so 80.4 hPa shows as 80.
        /// </summary>
        [ValueDescription("Geodätischer Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double GeodätischerDruckverlust { get; }

        [ValueDescription("Komfortklasse")]
        public string Komfortklasse { get; }

        /// <summary>
        /// The description text is used as-is as the resource key, so 'dp PWC/PWH' must match a
        /// resource name to be localized.
        /// </summary>
        [ValueDescription("dp PWC/PWH", Unit = "hPa", ValueFormat = "F0")]
        public double MaximalerDifferenzdruckPwcPwh { get; }

        [ValueDescription("Nicht zirkulierendes Volumen", Unit = "l", ValueFormat = "F2")]
        public double NichtZirkulierendesVolumen { get; }

        /// <summary>
        /// The four PWC/PWH pressures share hPa and F0. The constructors take them in the order
        /// pwcpfl, pwhpfl, pwcruhedruck, pwhruhedruck, which differs from the property order here.
        /// </summary>
        [ValueDescription("pFL PWC", Unit = "hPa", ValueFormat = "F0")]
        public double PwcpFl { get; }

        [ValueDescription("pRuhe PWC", Unit = "hPa", ValueFormat = "F0")]
        public double PwcRuhedruck { get; }

        [ValueDescription("pFL PWH", Unit = "hPa", ValueFormat = "F0")]
        public double PwhpFl { get; }

        [ValueDescription("pRuhe PWH", Unit = "hPa", ValueFormat = "F0")]
        public double PwhRuhedruck { get; }

        /// <summary>
        /// Labelled Berechnungsdurchfluss in l/s, while Zapfvolumenstrom below is in l/min. A value
        /// of 0.25 here corresponds to 15 on that scale.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double Volumenstrom { get; }

        [ValueDescription("Vorwandsystem")]
        public string Vorwandsystem { get; }

        /// <summary>
        /// Shown with one decimal in l/min, so 7.24 shows as 7.2.
        /// </summary>
        [ValueDescription("Zapfvolumenstrom", Unit = "l/min", ValueFormat = "F1")]
        public double Zapfvolumenstrom { get; }
    }
}

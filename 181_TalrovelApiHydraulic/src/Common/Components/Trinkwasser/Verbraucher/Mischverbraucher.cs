/*
 * Holds the design and calculation results for one consumer that is supplied by two lines, PWC
 * (cold) and PWH (hot). Shared identity, flushing and usage data go to the Verbraucher base. The
 * values for each line sit in their own get-only properties, so most figures come as a PWC/PWH
 * pair with the same unit. Either constructor fills the whole object once, and nothing changes it
 * afterwards. The ValueDescription attributes attach to each property a label, a unit such as hPa,
 * m, l, l/s or l/min, a standard numeric format (F0 gives no decimals, F2 gives two), and a
 * Fullformat text whose {0} and {unit} placeholders stand for the value and that unit.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    /// <summary>
    /// The class is sealed, so no subclass can add state. All properties are get-only
    /// auto-properties, so their backing fields, together with whatever the base types keep, are
    /// the state that a SerializableAttribute-based serializer writes and reads. Every type in the
    /// chain has to stay serializable for that to work.
    /// </summary>
    [Serializable]
    public sealed class Mischverbraucher : Verbraucher, IHatKomfortklasseProperty
    {
        #region Public Constructors

        /// <summary>
        /// This is the flat form, for when the identity values are at hand one by one. The first
        /// eleven arguments go to Verbraucher, along with istspülrelevant, durchflussberechnung,
        /// nutzungsart, nutzungseinheit, the three simulation values and ortsKennzeichnungsSystem;
        /// Verbraucher passes the identity part on to its own base, and the rest is stored here.
        /// Verbraucher takes ortsKennzeichnungsSystem as its last argument, but here it sits among
        /// the consumer values, so positions differ between the two signatures. Many neighbouring
        /// parameters share a type (double, string, bool), so a call that swaps two of them still
        /// compiles and stores the wrong figure.
        /// </summary>
        public Mischverbraucher(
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
            string fließwegidpwc,
            string fließwegidpwh,
            double durchflussmengenbegrenzunginltrpromin,
            bool istspülrelevant,
            bool verbrühungsschutzüberprüfen,
            double? ausstoßzeitpwcInSek,
            string fließwegnummern,
            double nichtzirkulierendesvolumenpwc,
            double pwcpfl,
            double pwcruhedruck,
            double pwcfließweglänge,
            double geodätischehöhendifferenzpwc,
            double geodätischerdruckverlustpwc,
            double pwcvolumenstrom,
            double pwcberechnungsdurchflussnachdin,
            string pwcberechnungsmethode,
            double pwcgeodhöhe,
            double pwcfließdruck,
            double? ausstoßzeitpwhInSek,
            double nichtzirkulierendesvolumenpwh,
            double pwhpfl,
            double pwhruhedruck,
            double pwhfließweglänge,
            double geodätischehöhendifferenzpwh,
            double geodätischerdruckverlustpwh,
            double pwhvolumenstrom,
            double pwhberechnungsdurchflussnachdin,
            string pwhberechnungsmethode,
            double pwhgeodhöhe,
            double pwhfließdruck,
            double pwczapfvolumenstrom,
            double pwhzapfvolumenstrom,
            string komfortklasse,
            double maximalerdifferenzdruckpwcpwh,
            string ausstattungsmuster,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            string vorwandsystem,
            bool hatwandarmatur,
            string ortsKennzeichnungsSystem,
            string verbraucherVariante,
            bool bauteilHatVerbrühungsschutz,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz) : base(
            ausgelegterartikel,
            artikelnummer,
            bauteilhandle,
            bauteilklasse,
            bauteilsymbol,
            hersteller,
            kurztext1,
            kurztext2,
            bauteilid,
            produktlink,
            nennweite,
            istspülrelevant,
            durchflussberechnung,
            nutzungsart,
            nutzungseinheit,
            simSpültechnikEntnahmedauerInSekunden,
            simSpültechnikEntnahmeVolumenInLiter,
            simSpültechnikEntnahmeSequenz,
            ortsKennzeichnungsSystem
        )
        {
            // From here on each argument is copied into its property with no range, null or NaN
            // check: a null string, a negative length or a zero pressure is kept as given, so any
            // validation must happen before construction. This block is repeated in the
            // ComponentData constructor, and both must list the same properties; otherwise one
            // construction path leaves a property at its default (null, 0 or false).
            FließwegIdPwc = fließwegidpwc;
            FließwegIdPwh = fließwegidpwh;
            // By its attribute this limit is in l/min, the same unit as the tap flows further
            // down, not the l/s of the Volumenstrom values.
            DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            VerbrühungsschutzÜberprüfen = verbrühungsschutzüberprüfen;
            // The ejection times are nullable. Null is stored as is and differs from 0 seconds, so
            // code that reads these must handle a missing value. The same holds for
            // AusstoßzeitPwhInSek below.
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            // FließwegNummern is one string rather than a collection; whatever separators it
            // contains are kept exactly as passed.
            FließwegNummern = fließwegnummern;
            // The PWC figures from here through PwcFließdruck match the PWH figures that follow,
            // one for one. By their attributes, pressures are in hPa, lengths and heights in m,
            // and volumes in l.
            NichtZirkulierendesVolumenPwc = nichtzirkulierendesvolumenpwc;
            PwcpFl = pwcpfl;
            PwcRuhedruck = pwcruhedruck;
            PwcFließwegLänge = pwcfließweglänge;
            // Height difference (m) and geodetic pressure loss (hPa) are stored side by side;
            // neither is derived from the other here, and nothing checks that they agree. For
            // reference, 2.0 m of water column equals about 196 hPa (1000 kg/m³ × 9.81 m/s² × 2 m
            // = 19620 Pa).
            GeodätischeHöhendifferenzPwc = geodätischehöhendifferenzpwc;
            GeodätischerDruckverlustPwc = geodätischerdruckverlustpwc;
            // Two flow rates per line are kept, both in l/s by their attributes: PwcVolumenstrom
            // and the one named after DIN. The constructor stores both and chooses neither, and
            // PwcBerechnungsMethode holds the method name as a free string.
            PwcVolumenstrom = pwcvolumenstrom;
            PwcBerechnungsdurchflussNachDin = pwcberechnungsdurchflussnachdin;
            PwcBerechnungsMethode = pwcberechnungsmethode;
            PwcGeodHöhe = pwcgeodhöhe;
            PwcFließdruck = pwcfließdruck;
            // This PWH block follows the same order and units as the PWC block above. Keep the two
            // in step when adding a per-line value, so that every PWC property keeps a PWH
            // partner.
            AusstoßzeitPwhInSek = ausstoßzeitpwhInSek;
            NichtZirkulierendesVolumenPwh = nichtzirkulierendesvolumenpwh;
            PwhpFl = pwhpfl;
            PwhRuhedruck = pwhruhedruck;
            PwhFließwegLänge = pwhfließweglänge;
            GeodätischeHöhendifferenzPwh = geodätischehöhendifferenzpwh;
            GeodätischerDruckverlustPwh = geodätischerdruckverlustpwh;
            PwhVolumenstrom = pwhvolumenstrom;
            PwhBerechnungsdurchflussNachDin = pwhberechnungsdurchflussnachdin;
            PwhBerechnungsMethode = pwhberechnungsmethode;
            PwhGeodHöhe = pwhgeodhöhe;
            PwhFließdruck = pwhfließdruck;
            // Tap flows are in l/min by their attributes, while the Volumenstrom values are in
            // l/s. No conversion happens here, so 12 l/min and 0.2 l/s describe the same rate even
            // though the stored numbers differ by a factor of 60.
            PwcZapfvolumenstrom = pwczapfvolumenstrom;
            PwhZapfvolumenstrom = pwhzapfvolumenstrom;
            // Komfortklasse is kept as a string with no check against any set of allowed values.
            Komfortklasse = komfortklasse;
            // This is one value for both lines rather than a pair, in hPa by its attribute.
            MaximalerDifferenzdruckPwcPwh = maximalerdifferenzdruckpwcpwh;
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
            HatWandarmatur = hatwandarmatur;
            // VerbraucherVariante and Ausstattungsmuster are free strings, stored without checking
            // against known variants.
            VerbraucherVariante = verbraucherVariante;
            // BauteilHatVerbrühungsschutz, HatWandarmatur and the earlier
            // VerbrühungsschutzÜberprüfen are independent flags. The constructor derives none from
            // another, so any combination of the three can be stored.
            BauteilHatVerbrühungsschutz = bauteilHatVerbrühungsschutz;
        }

        /// <summary>
        /// This alternative form takes the identity values as one ComponentData. The base reads
        /// eleven of its members plus OrtsKennzeichnungsSystem while its arguments are evaluated,
        /// before any assignment here runs. A null componentdata therefore throws
        /// NullReferenceException, and no object is made. There is no ortsKennzeichnungsSystem
        /// parameter because that value comes from componentdata; every other parameter matches the
        /// flat constructor in meaning and order.
        /// </summary>
        public Mischverbraucher(
            ComponentData.ComponentData componentdata,
            string fließwegidpwc,
            string fließwegidpwh,
            double durchflussmengenbegrenzunginltrpromin,
            bool istspülrelevant,
            bool verbrühungsschutzüberprüfen,
            double? ausstoßzeitpwcInSek,
            string fließwegnummern,
            double nichtzirkulierendesvolumenpwc,
            double pwcpfl,
            double pwcruhedruck,
            double pwcfließweglänge,
            double geodätischehöhendifferenzpwc,
            double geodätischerdruckverlustpwc,
            double pwcvolumenstrom,
            double pwcberechnungsdurchflussnachdin,
            string pwcberechnungsmethode,
            double pwcgeodhöhe,
            double pwcfließdruck,
            double? ausstoßzeitpwhInSek,
            double nichtzirkulierendesvolumenpwh,
            double pwhpfl,
            double pwhruhedruck,
            double pwhfließweglänge,
            double geodätischehöhendifferenzpwh,
            double geodätischerdruckverlustpwh,
            double pwhvolumenstrom,
            double pwhberechnungsdurchflussnachdin,
            string pwhberechnungsmethode,
            double pwhgeodhöhe,
            double pwhfließdruck,
            double pwczapfvolumenstrom,
            double pwhzapfvolumenstrom,
            string komfortklasse,
            double maximalerdifferenzdruckpwcpwh,
            string ausstattungsmuster,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            string vorwandsystem,
            bool hatwandarmatur,
            string verbraucherVariante,
            bool bauteilHatVerbrühungsschutz,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz) : base(
            componentdata,
            istspülrelevant,
            durchflussberechnung,
            nutzungsart,
            nutzungseinheit,
            simSpültechnikEntnahmedauerInSekunden,
            simSpültechnikEntnahmeVolumenInLiter,
            simSpültechnikEntnahmeSequenz
        )
        {
            // These are the same assignments as in the flat constructor. Once the base has
            // unpacked componentdata, equal inputs leave the object in the same state whichever
            // constructor was used.
            FließwegIdPwc = fließwegidpwc;
            FließwegIdPwh = fließwegidpwh;
            DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            VerbrühungsschutzÜberprüfen = verbrühungsschutzüberprüfen;
            AusstoßzeitPwcInSek = ausstoßzeitpwcInSek;
            FließwegNummern = fließwegnummern;
            NichtZirkulierendesVolumenPwc = nichtzirkulierendesvolumenpwc;
            PwcpFl = pwcpfl;
            PwcRuhedruck = pwcruhedruck;
            PwcFließwegLänge = pwcfließweglänge;
            GeodätischeHöhendifferenzPwc = geodätischehöhendifferenzpwc;
            GeodätischerDruckverlustPwc = geodätischerdruckverlustpwc;
            PwcVolumenstrom = pwcvolumenstrom;
            PwcBerechnungsdurchflussNachDin = pwcberechnungsdurchflussnachdin;
            PwcBerechnungsMethode = pwcberechnungsmethode;
            PwcGeodHöhe = pwcgeodhöhe;
            PwcFließdruck = pwcfließdruck;
            AusstoßzeitPwhInSek = ausstoßzeitpwhInSek;
            NichtZirkulierendesVolumenPwh = nichtzirkulierendesvolumenpwh;
            PwhpFl = pwhpfl;
            PwhRuhedruck = pwhruhedruck;
            PwhFließwegLänge = pwhfließweglänge;
            GeodätischeHöhendifferenzPwh = geodätischehöhendifferenzpwh;
            GeodätischerDruckverlustPwh = geodätischerdruckverlustpwh;
            PwhVolumenstrom = pwhvolumenstrom;
            PwhBerechnungsdurchflussNachDin = pwhberechnungsdurchflussnachdin;
            PwhBerechnungsMethode = pwhberechnungsmethode;
            PwhGeodHöhe = pwhgeodhöhe;
            PwhFließdruck = pwhfließdruck;
            PwcZapfvolumenstrom = pwczapfvolumenstrom;
            PwhZapfvolumenstrom = pwhzapfvolumenstrom;
            Komfortklasse = komfortklasse;
            MaximalerDifferenzdruckPwcPwh = maximalerdifferenzdruckpwcpwh;
            Ausstattungsmuster = ausstattungsmuster;
            Vorwandsystem = vorwandsystem;
            HatWandarmatur = hatwandarmatur;
            VerbraucherVariante = verbraucherVariante;
            BauteilHatVerbrühungsschutz = bauteilHatVerbrühungsschutz;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the Ausstattungsmuster property.
        /// </summary>
        [ValueDescription("Ausstattungsmuster")]
        public string Ausstattungsmuster { get; }

        /// <summary>
        ///     Gets the AusstoßzeitPwcInSek property.
        /// </summary>
        [ValueDescription("Ausstoßzeit PWC", Unit = "s", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double? AusstoßzeitPwcInSek { get; }

        /// <summary>
        ///     Gets the AusstoßzeitPwhInSek property.
        /// </summary>
        [ValueDescription("Ausstoßzeit PWH", Unit = "s", ValueFormat = "F0", Fullformat = "PWH: {0}{unit}")]
        public double? AusstoßzeitPwhInSek { get; }

        /// <summary>
        ///     Gets the DurchflussMengenBegrenzungInLtrProMin property.
        /// </summary>
        [ValueDescription("DMB", Unit = "l/min", ValueFormat = "F1")]
        public double DurchflussMengenBegrenzungInLtrProMin { get; }

        /// <summary>
        ///     Gets the FließwegIdPwc property.
        /// </summary>
        [ValueDescription(
            "FließwegId PWC",
            Fullformat = "PWC: {0}{unit}",
            Visibility = ValueVisibility.Private
        )]
        public string FließwegIdPwc { get; }

        /// <summary>
        ///     Gets the FließwegIdPwh property.
        /// </summary>
        [ValueDescription(
            "FließwegId PWH",
            Fullformat = "PWH: {0}{unit}",
            Visibility = ValueVisibility.Private
        )]
        public string FließwegIdPwh { get; }

        /// <summary>
        ///     Gets the FließwegNummern property.
        /// </summary>
        [ValueDescription("Fließweg-Nummern")]
        public string FließwegNummern { get; }

        /// <summary>
        ///     Gets the GeodätischeHöhendifferenzPwc property.
        /// </summary>
        [ValueDescription("Geodätische Höhendifferenz PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double GeodätischeHöhendifferenzPwc { get; }

        /// <summary>
        ///     Gets the GeodätischeHöhendifferenzPwh property.
        /// </summary>
        [ValueDescription("Geodätische Höhendifferenz PWH", Unit = "m", ValueFormat = "F2", Fullformat = "PWH: {0}{unit}")]
        public double GeodätischeHöhendifferenzPwh { get; }

        /// <summary>
        ///     Gets the GeodätischerDruckverlustPwc property.
        /// </summary>
        [ValueDescription("Geodätischer Druckverlust PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double GeodätischerDruckverlustPwc { get; }

        /// <summary>
        ///     Gets the GeodätischerDruckverlustPwh property.
        /// </summary>
        [ValueDescription("Geodätischer Druckverlust PWH", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWH: {0}{unit}")]
        public double GeodätischerDruckverlustPwh { get; }

        /// <summary>
        ///     Gets the HatWandarmatur property.
        /// </summary>
        [ValueDescription("Hat Wandarmatur")]
        public bool HatWandarmatur { get; }

        /// <summary>
        ///     Gets the Komfortklasse property.
        /// </summary>
        [ValueDescription("Komfortklasse")]
        public string Komfortklasse { get; }

        /// <summary>
        ///     Gets the MaximalerDifferenzdruckPwcPwh property.
        /// </summary>
        [ValueDescription("dp PWC/PWH", Unit = "hPa", ValueFormat = "F0")]
        public double MaximalerDifferenzdruckPwcPwh { get; }

        /// <summary>
        ///     Gets the NichtZirkulierendesVolumenPwc property.
        /// </summary>
        [ValueDescription("Nicht zirkulierendes Volumen PWC", Unit = "l", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double NichtZirkulierendesVolumenPwc { get; }

        /// <summary>
        ///     Gets the NichtZirkulierendesVolumenPwh property.
        /// </summary>
        [ValueDescription("Nicht zirkulierendes Volumen PWH", Unit = "l", ValueFormat = "F2", Fullformat = "PWH: {0}{unit}")]
        public double NichtZirkulierendesVolumenPwh { get; }

        /// <summary>
        ///     Gets the PwcBerechnungsdurchflussNachDin property.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss DIN PWC", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWC Vr(DIN)={0}{unit}")]
        public double PwcBerechnungsdurchflussNachDin { get; }

        /// <summary>
        ///     Gets the PwcBerechnungsMethode property.
        /// </summary>
        [ValueDescription("Berechnungsmethode PWC", Fullformat = "PWC: {0}")]
        public string PwcBerechnungsMethode { get; }

        /// <summary>
        ///     Gets the PwcFließdruck property.
        /// </summary>
        [ValueDescription("Mindestfließdruck PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC: {0}{unit}")]
        public double PwcFließdruck { get; }

        /// <summary>
        ///     Gets the PwcFließwegLänge property.
        /// </summary>
        [ValueDescription("Fließweglänge PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcFließwegLänge { get; }

        /// <summary>
        ///     Gets the PwcGeodHöhe property.
        /// </summary>
        [ValueDescription("Feste geod. Höhe PWC", Unit = "m", ValueFormat = "F2", Fullformat = "PWC: {0}{unit}")]
        public double PwcGeodHöhe { get; }

        /// <summary>
        ///     Gets the PwcpFl property.
        /// </summary>
        [ValueDescription("pFL PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC pFL: {0}{unit}")]
        public double PwcpFl { get; }

        /// <summary>
        ///     Gets the PwcRuhedruck property.
        /// </summary>
        [ValueDescription("pRuhe PWC", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWC Ruhe: {0}{unit}")]
        public double PwcRuhedruck { get; }

        /// <summary>
        ///     Gets the PwcVolumenstrom property.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss PWC", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWC Vr={0}{unit}")]
        public double PwcVolumenstrom { get; }

        /// <summary>
        ///     Gets the PwcZapfvolumenstrom property.
        /// </summary>
        [ValueDescription("Zapfvolumenstrom PWC", Unit = "l/min", ValueFormat = "F1", Fullformat = "PWC: {0}{unit}")]
        public double PwcZapfvolumenstrom { get; }

        /// <summary>
        ///     Gets the PwhBerechnungsdurchflussNachDin property.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss DIN PWH", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWH Vr(DIN)={0}{unit}")]
        public double PwhBerechnungsdurchflussNachDin { get; }

        /// <summary>
        ///     Gets the PwhBerechnungsMethode property.
        /// </summary>
        [ValueDescription("Berechnungsmethode PWH", Fullformat = "PWH: {0}")]
        public string PwhBerechnungsMethode { get; }

        /// <summary>
        ///     Gets the PwhFließdruck property.
        /// </summary>
        [ValueDescription("Mindestfließdruck PWH", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWH: {0}{unit}")]
        public double PwhFließdruck { get; }

        /// <summary>
        ///     Gets the PwhFließwegLänge property.
        /// </summary>
        [ValueDescription("Fließweglänge PWH", Unit = "m", ValueFormat = "F2", Fullformat = "PWH: {0}{unit}")]
        public double PwhFließwegLänge { get; }

        /// <summary>
        ///     Gets the PwhGeodHöhe property.
        /// </summary>
        [ValueDescription("Feste geod. Höhe PWH", Unit = "m", ValueFormat = "F2", Fullformat = "PWH: {0}{unit}")]
        public double PwhGeodHöhe { get; }

        /// <summary>
        ///     Gets the PwhpFl property.
        /// </summary>
        [ValueDescription("pFL PWH", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWH pFL: {0}{unit}")]
        public double PwhpFl { get; }

        /// <summary>
        ///     Gets the PwhRuhedruck property.
        /// </summary>
        [ValueDescription("pRuhe PWH", Unit = "hPa", ValueFormat = "F0", Fullformat = "PWH Ruhe: {0}{unit}")]
        public double PwhRuhedruck { get; }

        /// <summary>
        ///     Gets the PwhVolumenstrom property.
        /// </summary>
        [ValueDescription("Berechnungsdurchfluss PWH", Unit = "l/s", ValueFormat = "F2", Fullformat = "PWH Vr={0}{unit}")]
        public double PwhVolumenstrom { get; }

        /// <summary>
        ///     Gets the PwhZapfvolumenstrom property.
        /// </summary>
        [ValueDescription("Zapfvolumenstrom PWH", Unit = "l/min", ValueFormat = "F1", Fullformat = "PWH: {0}{unit}")]
        public double PwhZapfvolumenstrom { get; }

        /// <summary>
        ///     Gets the VerbrühungsschutzÜberprüfen property.
        /// </summary>
        [ValueDescription("Verbrühungsschutz überprüfen")]
        public bool VerbrühungsschutzÜberprüfen { get; }

        /// <summary>
        ///     Gets the Vorwandsystem property.
        /// </summary>
        [ValueDescription("Vorwandsystem")]
        public string Vorwandsystem { get; }

        /// <summary>
        ///     Gets the VerbraucherVariante property.
        /// </summary>
        [ValueDescription("Verbrauchervariante")]
        public string VerbraucherVariante { get; }

        /// <summary>
        ///     Gets the BauteilHatVerbrühungsschutz property.
        /// </summary>
        [ValueDescription("Hat Verbrühungsschutz")]
        public bool BauteilHatVerbrühungsschutz { get; }

        #endregion
    }
}

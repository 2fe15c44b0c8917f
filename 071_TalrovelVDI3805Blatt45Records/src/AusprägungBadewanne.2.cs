/*
 * Holds five data-only record classes for VDI 3805 sheet 45: whirlpool bath variant, WC
 * combination, WC, kitchen sink and slop sink. Each class derives from Vdi3805RecordIndexed and
 * carries a VdiRecord attribute with its record code and title. None of them has methods or shared
 * state. Each property is described only by attributes: a field position and label, sometimes a
 * unit, and for coded fields a Description listing the allowed numeric codes.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Exceptions;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// The first argument 45 matches the sheet in the namespace, and "710.81" is the record code
    /// repeated in the title. The other classes here use codes "710.51", "710.05", "710.04" and
    /// "710.03".
    /// </summary>
    [VdiRecord(45, "710.81", "Ausprägung Badewanne/Whirlpool (710.81)", "700.08", false, false)]
    public class AusprägungBadewanne : Vdi3805RecordIndexed
    {
        /// <summary>
        /// In every class here the field positions in VdiDisplayName start at 3 and rise by one
        /// with no gaps. A new field should take the next free number rather than reuse one. The
        /// switches are int? so an empty field (null) stays distinct from 0, which means "nein".
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Luftregler")]
        [Description("0 = nein; 1 = ja")]
        public int? Luftregler { set; get; }

        /// <summary>
        /// Like Luftregler, only 0 and 1 are documented as values. Nothing in the type stops other
        /// integers, so any check on them has to happen elsewhere.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bedienfeld in Wanne integriert")]
        [Description("0 = nein; 1 = ja")]
        public int? BedienfeldInWanneIntegriert { set; get; }
        /// <summary>
        /// Attribute order inside the brackets does not matter in C#, so listing Description before
        /// VdiDisplayName changes nothing.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        [VdiDisplayName(5, "Bedienfeld als Fernsteuerung")]
        public int? BedienfeldAlsFernsteuerung { set; get; }
        /// <summary>
        /// Ansaugung, at position 6, is the switch that goes with the count at position 7.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Ansaugung")]
        [Description("0 = nein; 1 = ja")]
        public int? Ansaugung { set; get; }
        /// <summary>
        /// Counts are double? rather than int?, so a count of 3 is held as 3.0. The third
        /// VdiDisplayName argument "Stück" labels the value as a number of pieces.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7,"Anzahl der Ansaugung", "Stück")]
        public double? AnzahlDerAnsaugung { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Ansaugschutz")]
        [Description("0 = nein; 1 = ja")]
        public int? Ansaugschutz { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Luftdüsen")]
        [Description("0 = nein; 1 = ja")]
        public int? Luftdüsen { set; get; }
        /// <summary>
        /// Another piece count stored as double?, paired with the Luftdüsen switch at position 9.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Anzahl der Luftdüsen", "Stück")]
        public double? AnzahlDerLuftdüsen { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Wasserdüsen")]
        [Description("0 = nein; 1 = ja")]
        public int? Wasserdüsen { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Anzahl der Wasserdüsen", "Stück")]
        public double? AnzahlDerWasserdüsen { set; get; }
        /// <summary>
        /// Unlike the neighbouring yes/no fields, this one is a string and has no Description, so
        /// it holds whatever text the field contains.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "mit verstellbarem Austrittswinkel")]
        public string MitVerstellbaremAustrittswinkel { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Beleuchtung")]
        [Description("0 = nein; 1 = ja")]
        public int? Beleuchtung { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Anzahl der Beleuchtung", "Stück")]
        public double? AnzahlDerBeleuchtung { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Farblichtwechsler")]
        [Description("0 = nein; 1 = ja")]
        public int? Farblichtwechsler { set; get; }
        /// <summary>
        /// Type designations are free text, so they are strings with no code table.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Typbezeichnung der Whirlpumpe")]
        public string TypbezeichnungDerWhirlpumpe { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(18, "regelbare Whirlpumpe")]
        [Description("0 = nein; 1 = ja")]
        public int? RegelbareWhirlpumpe { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Trockenlaufschutz der Whirlpumpe")]
        [Description("0 = nein; 1 = ja")]
        public int? TrockenlaufschutzDerWhirlpumpe { set; get; }
        /// <summary>
        /// The blower designation at 20 and its control switch at 21 follow the same pattern as the
        /// pump fields at 17 to 19.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Typbezeichnung der Gebläse")]
        public string TypbezeichnungDerGebläse { set; get; }
        [Category("Satzdaten")]
        [VdiDisplayName(21, "regelbares Gebläse")]
        [Description("0 = nein; 1 = ja")]
        public int? RegelbaresGebläse { set; get; }
    }

    /// <summary>
    /// Wc Kombination
    /// </summary>
    [VdiRecord(45, "710.51", "WC-Kombination (710.51)", "700.05", false, false)]
    public class WcKombination : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Positions restart at 3 in this class because each record type numbers its own fields.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Beschreibung WC für Kombination")]
        public string BeschreibungWcFürKombination { get; set; }
        /// <summary>
        /// Codes 1 and 2 distinguish a single unit from a separately mounted cistern.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bauvariante WC für Kombination")]
        [Description("1 = eine Einheit; 2 = Spülkasten separat;")]
        public int? BauvarianteWcFürKombination { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Typ des WC Kombination Wandbündig")]
        [Description("0 = nein; 1 = ja")]
        public int? TypDesWcKombinationWandbündig { get; set; }
        /// <summary>
        /// VdiDisplayName is listed before Category here, unlike most fields, but the order has no
        /// effect.
        /// </summary>
        [VdiDisplayName(6, "Bauform Spülkaten")]
        [Category("Satzdaten")]
        [Description("1= rechteckig; 2= quadratisch; 3= oval; 4= rund;")]
        public int? BauformSpülkaten { get; set; }
        [VdiDisplayName(7, "Zulauf Spülkasten")]
        [Category("Satzdaten")]
        [Description("1 = seitlich; 2 = hinten")]
        public int? ZulaufSpülkasten { get; set; }
        /// <summary>
        /// The Description marks this field as possibly empty ("Unbesetzt"), and the int? type lets
        /// that empty state be stored as null.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Innengarnitur Spülkasten")]
        [Description("1= Einmengenspülung; 2= Einmengenspülung ‘Start/Stop‘; 3= Zweimengenspülung; Unbesetzt, falls nicht zutreffend")]
        public int? InnengarniturSpülkasten { get; set; }
        /// <summary>
        /// This is a string because a value such as "9, 4,5" lists two volumes and uses a German
        /// decimal comma. A numeric type could hold neither, whereas the unit "l" applies to every
        /// listed value.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Spülmenge", "l")]
        [Description("z.B. 9, 4,5")]
        public string Spülmenge { get; set; }
    }

    /// <summary>
    /// WC
    /// </summary>
    [VdiRecord(45, "710.05", "WC (710.05)", "700", false, false)]
    public class Wc : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Four codes are documented, from 1 for a washdown WC to 4 for a shower toilet.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "WC Typ")]
        [Description("1= Flachspül; 2= Tiefspül; 3= Hock-WC; 4= Dusch-WC")]
        public int? WcTyp { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Variante WC")]
        [Description("1= mit Spülrand; 2= ohne Spülrand; 3= geschlossener Spülrand; Unbesetzt, falls nicht zutreffend")]
        public int? VarianteWc { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "WC erhöht (erhöhte Sitzposition)")]
        [Description("0 = nein; 1 = ja")]
        public int? WcErhöht { get; set; }
        /// <summary>
        /// Despite its name, Ausladung is documented only as a 0/1 switch, not as a length.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "WC Ausladung")]
        [Description("0 = nein; 1 = ja")]
        public int? WcAusladung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "WC Sitz (im Lieferumfang enthalten)")]
        [Description("0 = nein; 1 = ja")]
        public int? WcSitz { get; set; }
        /// <summary>
        /// Besides 1 and 2, null stands for the documented "Unbesetzt" case.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Befestigung")]
        [Description("1 = sichtbar; 2 = verdeckt; Unbesetzt, falls nicht zutreffend")]
        public int? Befestigung { get; set; }
    }

    /// <summary>
    /// Spülstein
    /// </summary>
    [VdiRecord(45, "710.04", "Spülstein (710.04)", "700", false, false)]
    public class Spülstein : Vdi3805RecordIndexed
    {
        /// <summary>
        /// The codes distinguish a sink unit, a kitchen sink and a double sink.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Spülsteintyp")]
        [Description("1= Spültisch; 2= Küchenspüle; 3= Doppelspüle")]
        public int? Spülsteintyp { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bauvariante Spülstein")]
        [Description("1= mit Überlauf; 2= ohne Überlauf; Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteSpülstein { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Befestigungsvariante Spülstein")]
        [Description("1= Wandbefestigung; 2= Konsolenbefestigung; Unbesetzt, falls nicht zutreffend")]
        public int? BefestigungsvarianteSpülstein {  get; set; }
        /// <summary>
        /// Ablage and OrtAblage belong together: position 7 gives the side, 1 for left and 2 for
        /// right, of the drainer that position 6 switches on.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Ablage")]
        [Description("0 = nein; 1 = ja")]
        public int? Ablage {  get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Ort Ablage")]
        [Description("1= links; 2= rechts")]
        public int? OrtAblage {  get; set; }
    }

    /// <summary>
    /// Ausgussbecken
    /// </summary>
    [VdiRecord(45, "710.03", "Ausgussbecken (710.03)", "700", false , false)]
    public class Ausgussbecken : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Code 3 marks a slop hopper for faecal waste, as opposed to a plain slop sink or a
        /// plaster trap basin.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Ausgussbecken typ")]
        [Description("1= Ausgussbecken; 2= Gipsfangbecken; 3= Fäkalausguss")]
        public int? AusgussbeckenTyp { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Bauvariante Ausgussbecken")]
        [Description("1= mit Rückwand; 2= ohne Rückwand; 3= mit Spülrand; 4= ohne Spülrand; Unbesetzt, falls nicht zutreffend")]
        public int? BauvarianteAusgussbecken { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Klapprost")]
        [Description("0 = nein; 1 = ja")]
        public int? Klapprost { get; set; }
        /// <summary>
        /// Material codes run from 1 to 5, and null covers a basin that has no grate.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Werkstoff Klapprost")]
        [Description("1= Stahl verzinkt; 2= Stahl nicht rostend; 3= Messing verchromt; 4= Leichtmetall; 5= Kunststoff; Unbesetzt, falls nicht zutreffend")]
        public int? WerkstoffKlapprost { get; set; }
    }

}

/*
 * Holds the product element data of record type 700 in VDI 3805 part 17 and extends the part 1
 * component data class. Fields 4 to 34 are declared as properties, with their position, label and
 * unit given by VdiDisplayName attributes and grouped under "Satzdaten" for a property grid. The
 * fitting type is kept as a nullable integer that the grid never shows directly; an enum wrapper
 * and a text form are shown instead. ToString calls base.ToStringData, extends the inherited
 * StringFormat with nominal size, nominal pressure and kvs value, and adds a second line with the
 * record id text and product description. The VdiRecord attribute marks this record type as
 * obsolete and without header data.
 */
using Talrovel.VDI3805.Attributes;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Blatt17.Helpers;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 700 VDI 3805 Blatt 17
    /// </summary>
    [VdiRecord(17, "700", "Produktelementdaten (700)", "110", isObsolet: true, hasKopfdaten: false)]
    public class VentilGrunddaten : Blatt01.Bauteildaten
    {

        #region Private Methoden
        /// <summary>
        /// Overrides with an empty body, so no property initialisation is added for this record
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Field 4 as a nullable integer, hidden from the property grid because ArmaturentypEnum
        /// presents the same field with a typed view.
        /// </summary>
        [VdiDisplayName(4, "Armaturentyp", false)]
        [Browsable(false)]
        public int? Armaturentyp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// Typed view of field 4 for the grid; it reads and writes through Armaturentyp instead of
        /// holding a value of its own.
        /// </summary>
        [Category("Satzdaten")]
        [DisplayName("04 - Armaturentyp")]
        public ArmaturenType ArmaturentypEnum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null integer maps to default(ArmaturenType), the enum's zero value, so the
                // grid never receives null; any other integer is cast without a check, so numbers
                // with no matching member pass through unchanged.
                if (Armaturentyp == null)
                    return default(ArmaturenType);
                else
                    return (ArmaturenType)Armaturentyp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The enum is stored as its underlying integer, e.g. a member with value 3 is
                // written as 3.
                Armaturentyp = (int)value;
            }
        }

        /// <summary>
        /// Read-only text form of field 4, also hidden from the grid.
        /// </summary>
        [Browsable(false)]
        public string ArmaturentypText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Enum.ToString gives the member name, or the number as digits when the value has
                // no named member; an empty field yields the name of the default value, not an
                // empty string.
                return ArmaturentypEnum.ToString();
            }
        }
        /// <summary>
        /// Field 5, nominal width as an integer; Nennmaß (field 32) carries the nominal size again
        /// as text, interpreted together with Nennweitensystem.
        /// </summary>
        [VdiDisplayName(5, "Nennweite DN", false)]
        [Category("Satzdaten")]
        public int? Nennweite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// Field 6, printed by ToString after "kvs="; a null value leaves nothing between "=" and
        /// the unit.
        /// </summary>
        [VdiDisplayName(6, "kVs-Wert", "m³/h", false)]
        [Category("Satzdaten")]
        public double? KVs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Fields 7 and 8 give the permissible operating limits per DIN 2401-1 as nullable doubles,
        /// temperature in °C here and pressure in bar below.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "zulässige Betriebstemperatur TB", "°C", false)]
        [System.ComponentModel.Description("nach DIN 2401-1")]
        public double? BetriebsTemperatur
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [System.ComponentModel.Description("nach DIN 2401-1")]
        [VdiDisplayName(8, "zulässiger Betriebsdruck PB", "bar", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public double? BetriebsDruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Fields 9 and 10 bound the controlled temperature range in °C; the two are stored
        /// independently, without a check that Tmin does not exceed Tmax.
        /// </summary>
        [System.ComponentModel.Description("min. geregelte Temperatur")]
        [VdiDisplayName(9, "Tmin, Regelung","°C", false)]
        [Category("Satzdaten")]
        public double? Tmin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Tmax, Regelung", "°C", false)]
        [Description("max. geregelte Temperatur")]
        public double? Tmax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 11 is given in hPa, not in the bar used for the operating pressure of field 8.
        /// </summary>
        [VdiDisplayName(11, "max. zul. Differenzdruck über dem Ventil","hPa", false)]
        [Category("Satzdaten")]
        public double? MaxDifferenzdruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Fields 12 and 13 link to actuator records of type 160 for the kv and kvs values; the
        /// setter is private, so code outside this class can only read the link.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Index Antrieb auf Satzart 160 für kV-Wert", false)]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {

            }
        }
        [VdiDisplayName(13, "Index Antrieb auf Satzart 160 für kVs-Wert", false)]
        [Description("1 bis 999 oder leer")]
        [Category("Satzdaten")]
        public RecordLink Index160Kvs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {

            }
        }
        /// <summary>
        /// Field 14 refers to a housing-shape record of type 200 by an index from 1 to 999, held as
        /// a nullable double rather than as a RecordLink.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(14, "Index Gehäuseform aus Satzart 200", false)]
        [Description("1 bis 999 oder leer")]
        public double? Gehäuseform200
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 15 is a yes/no flag coded as 1 or 0, kept as a nullable integer so an empty field
        /// can stay null.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Ja; 0=Nein")]
        [VdiDisplayName(15, "Voreinstellbar/Einsatz", false)]
        public int? Voreinstellbar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Fields 16 to 21 each name the unit of one setting, A to F; units G to J follow later in
        /// fields 25 to 28.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(16, "Einheit der Einstellung A", false)]
        public string EinheitEinstellungA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(17, "Einheit der Einstellung B", false)]
        public string EinheitEinstellungB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(18, "Einheit der Einstellung C", false)]
        public string EinheitEinstellungC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(19, "Einheit der Einstellung D", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public string EinheitEinstellungD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(20, "Einheit der Einstellung E", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public string EinheitEinstellungE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(21, "Einheit der Einstellung F", false)]
        [Category("Satzdaten")]
        public string EinheitEinstellungF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 22, the flow as a mass flow in kg/h.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(22, "Durchfluss", "kg/h", false)]
        public double? Durchfluss
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 23 codes the sound protection class per DIN 4109 as 1 or 2.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109")]
        [VdiDisplayName(23, "Schallschutzklasse", false)]
        public int? Schallschutzklasse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 24, the pressure difference in hPa that marks the noise limit.
        /// </summary>
        [VdiDisplayName(24, "dpmax", "hPa", false)]
        [Category("Satzdaten")]
        [Description("Geräuschgrenze")]
        public double? DpMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(25, "Einheit G der Einstellung in Satzart 710.08",false)]
        [System.ComponentModel.Category("Satzdaten")]
        public string EinheitG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(26, "Einheit H der Einstellung in Satzart 710.09",false)]
        [Category("Satzdaten")]
        public string EinheitH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(27, "Einheit I der Einstellung in Satzart 710.10", false)]
        public string EinheitI
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        [VdiDisplayName(28, "Einheit J der Einstellung in Satzart 710.11", false)]
        [Category("Satzdaten")]
        public string EinheitJ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 29, net mass in kg, which should be greater than 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(29, "Masse (netto)", "kg", false)]
        [Description("> 0")]
        public double? Masse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 30; ToString appends it unchanged on the second summary line, after the record id
        /// text.
        /// </summary>
        [VdiDisplayName(30, "Produktbeschreibung", false)]
        [Description("beschränkt auf 81 Zeichen")]
        [Category("Satzdaten")]
        public string Produktbeschreibung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 31 decides the size prefix in ToString: exactly "NPS" gives NPS, while every other
        /// value, null and lower-case "nps" included, gives DN.
        /// </summary>
        [System.ComponentModel.Description("'DN' bzw. 'NPS'")]
        [VdiDisplayName(31, "Nennweitensystem", false)]
        [Category("Satzdaten")]
        public string Nennweitensystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 32 stays a string, so ToString writes it exactly as stored, e.g. "15" becomes
        /// DN15.
        /// </summary>
        [System.ComponentModel.Description("'6' bis '999999', z.B. '15'")]
        [Category("Satzdaten")]
        [VdiDisplayName(32, "Nennmaß", false)]
        public string Nennmaß
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 33 decides the pressure format in ToString: exactly "Class" gives " Class
        /// &lt;value&gt;", while every other value, including "ISO PN" and null, gives "
        /// PN&lt;value&gt;".
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(33, "Nenndrucksystem", false)]
        [Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
        public string Nenndrucksystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// Field 34 holds the pressure rating as text, e.g. "16" printed as PN16 or, with the Class
        /// system, as Class 16.
        /// </summary>
        [System.ComponentModel.Description("'0' bis '160', z.B. '16'")]
        [Category("Satzdaten")]
        [VdiDisplayName(34, "Nenndruck", false)]
        public string Nenndruck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        #endregion

        #region Public Methoden
        /// <summary>
        /// Extends the inherited StringFormat with the first summary line, then returns it joined
        /// with the record id text, product description and end marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Runs before the appends below, which extend whatever StringFormat holds afterwards.
            base.ToStringData();
            // Example: Nennweitensystem "DN", Nennmaß "15", Nenndrucksystem "PN", Nenndruck "16"
            // and KVs 2.5 append "DN15 PN16, kvs=2.5m³/h" and a line break; string == is ordinal
            // and case-sensitive.
            if (Nennweitensystem == "NPS")
                StringFormat += "NPS" + Nennmaß;
            else
                StringFormat += "DN" + Nennmaß;

            // Only the exact string "Class" takes the ANSI branch; "class" or "CLASS" fall to PN.
            if (Nenndrucksystem == "Class")
                StringFormat += " Class " + Nenndruck;
            else
                StringFormat += " PN" + Nenndruck;

            // KVs is turned into text with the current culture, so 2.5 may appear as 2,5; a null
            // value concatenates as nothing, giving "kvs=m³/h". The CR LF ends the first line.
            StringFormat += ", kvs=" + KVs + "m³/h\r\n";
            // The second line is the ReplaceRecordId text built from the record id, data record id
            // and part number, then the product description and the record end marker; this
            // concatenation is returned and not stored in StringFormat.
            return StringFormat + RecordHelper.ReplaceRecordId(RecordId, DataRecordId, DataBlattNummer) + Produktbeschreibung + RecordConstants.RecordEndSpacer;
        }
        #endregion

        #region Bild
        /// <summary>
        /// Picture for this record, chosen by the short designation and the manufacturer code and
        /// short name from the base class.
        /// </summary>
        public override ImageSource Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Looked up on every read of the property; nothing is cached in this class.
                return ImageHelper.GetImage(
                    KurzBezeichnung
                    , HerstellerIdentCode
                    , HerstellerKurzBezeichnung);
            }
        }
        #endregion
    }
}

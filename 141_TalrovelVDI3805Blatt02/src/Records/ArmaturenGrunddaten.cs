/*
 * Models a record of type 700 with one nullable property per numbered field, each tagged with its
 * field number, label, grid category and, where given, a unit. InitializeProperties creates the
 * two RecordLink fields that point to type-160 records, then runs the Bauteildaten base step. The
 * armature type is stored once as a raw int? and read back as an ArmaturenType enum and as display
 * text, so all three always agree. Nennweite is the only property that raises change notification,
 * and it feeds both ToString and ProductName; ProductName also reads Produktbezeichnung from the
 * parent record cast to ProduktHauptgruppeI.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt02.Properties;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Tools;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Registers the class for record type "700". The fourth argument, "110", sits where each 710
    /// record class names "700", and those classes read their ParentRecord as ArmaturenGrunddaten;
    /// here ProductName reads the parent as ProduktHauptgruppeI.
    /// </summary>
    [VdiRecord(2, "700", "Armaturen-Grunddaten (700)", "110", true, false)]
    public class ArmaturenGrunddaten : Bauteildaten
    {
        /// <summary>
        /// Adds no setup of its own; the RecordLink fields are created in InitializeProperties, not
        /// in the constructor.
        /// </summary>
        public ArmaturenGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The link properties have private setters, so they can only be assigned inside this
        /// class, and this override is where that happens. They are built before
        /// base.InitializeProperties is called, so they already exist when the base step runs.
        /// </summary>
        protected override void InitializeProperties()
        {
            // Fields 10 and 11 both point at type-160 records, but each gets its own RecordLink
            // instance, so the kv and kvs fields never share one link object.
            Index160Kv = new RecordLink("160", this);
            // Unlike the links in ZubehörAlsF, neither link here passes a third argument to
            // RecordLink.
            Index160Kvs = new RecordLink("160", this);

            // Must stay after the link assignments; moved above them, the base step would find
            // Index160Kv and Index160Kvs still null.
            base.InitializeProperties();
        }

        #region Satzdaten : Satz 700 (Armaturen-Grunddaten)

        /// <summary>
        /// 01 = Armaturen-Grunddaten
        /// (geplant sind:
        /// 02 = Betriebsdaten
        /// 03 = Standarddaten
        /// 04 = Beiwertfunktion C(f) oder
        /// 05 = Beiwertfunktion kvs(f) oder
        /// 06 = Beiwertfunktion zeta(f) oder
        /// 07 = Kennlinienfunktion Theta (Z)
        /// 08 = jederzeit ergänzbare Kennwerte)
        /// </summary>
        /// <use>O</use>
        [VdiDisplayName(4, "Armaturentyp", false)]
        [Browsable(false)]
        public int? Armaturentyp { get; set; }

        /// <summary>
        /// 1 bis 19, siehe Tabelle 1
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [DisplayName("04 - Armaturentyp")]
        [Description("1 bis 19, siehe Tabelle 1")]
        public ArmaturenType ArmaturentypEnum
        {
            // A null Armaturentyp reads as (ArmaturenType)0. The cast checks nothing, so a stored
            // 25 gives an ArmaturenType with value 25 even if no member has that number.
            get { return (ArmaturenType)(Armaturentyp ?? 0); }
            // Always stores the enum's integer, so reading a null field and writing it back turns
            // null into 0. Clearing the field requires assigning Armaturentyp itself.
            set { Armaturentyp = (int)value; }
        }

        /// <summary>
        /// Hidden from the property grid like the raw Armaturentyp; ArmaturentypEnum is the visible
        /// form of field 4.
        /// </summary>
        [Browsable(false)]
        public string ArmaturentypText
        {
            // Goes through ArmaturentypEnum, so a null field yields the display value for enum
            // value 0. The text is computed on every read and not cached, so it follows later
            // changes to Armaturentyp.
            get { return EnumHelper.GetDisplayValue(ArmaturentypEnum, null); }
        }

        /// <summary>
        /// Feld bei Neuanlage nicht verwenden (siehe lfd. Nr. 22 bis lfd. Nr. 23).
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Nennweite DN", false)]
        [Description("Feld bei Neuanlage nicht verwenden (siehe lfd. Nr. 22 bis lfd. Nr. 23).")]
        public int? Nennweite
        {
            get { return _nennweite; }
            // This is the only property in the class that notifies on change; every other one is a
            // plain auto-property that raises nothing when set.
            set
            {
                // Uses lifted int? comparison: null versus 15 counts as different, while null
                // versus null and 15 versus 15 count as equal. Re-assigning the current value
                // therefore raises no notification.
                if (_nennweite != value)
                {
                    _nennweite = value;
                    // Under the INotifyPropertyChanged convention, an empty property name means
                    // all properties changed. That also covers ProductName, which is derived from
                    // Nennweite.
                    OnPropertyChanged(string.Empty);
                }
            }
        }
        /// <summary>
        /// Backing store for Nennweite; writing it directly skips the change notification.
        /// </summary>
        private int? _nennweite;

        /// <summary>
        /// > 0.0
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "kvs-Wert", "m³/h", false)]
        [Description("> 0.0")]
        public double? Kvs { get; set; }

        /// <summary>
        /// –60 bis 999 nach DIN EN 1333 (früher DIN 2401 - 1)
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Maximale Betriebstemperatur TB", "°C", false)]
        [Description("–60 bis 999 nach DIN EN 1333 (früher DIN 2401 - 1)")]
        public double? BetriebsTemperatur { get; set; }

        /// <summary>
        /// 0 bis 100 000 z.B. '600','1600', ...
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Maximaler Betriebsdruck (Arbeitsdruck) ps", "hPa", false)]
        [Description("0 bis 100 000 z.B. '600','1600', ...")]
        public double? BetriebsDruck { get; set; }

        /// <summary>
        /// 0 bis 100 000 nach VDMA 24 199
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Maximal zulässiger Differenzdruck Δpmax (über dem Ventil)", "hPa", false)]
        [Description("0 bis 100 000 nach VDMA 24 199")]
        public double? MaxP { get; set; }

        /// <summary>
        /// 1 bis 999 oder leer
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Index Antrieb aus Satzart 160 für kv-Wert", false)]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kv { get; private set; }

        /// <summary>
        /// 1 bis 999 oder leer
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Index Antrieb auf Satzart 160 für kVs-Wert", false)]
        [Description("1 bis 999 oder leer")]
        public RecordLink Index160Kvs { get; private set; }

        /// <summary>
        /// 1 bis 999 oder leer
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Index Gehäuseform aus Satzart 200", false)]
        [Description("1 bis 999 oder leer")]
        public double? Gehäuseform200 { get; set; }

        /// <summary>
        /// 1=Ja;
        /// 0=Nein
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Voreinstellbar/Einsatz", false)]
        [Description("1=Ja; 0=Nein")]
        public int? Voreinstellbar { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Einheit A der Einstellung in Satzart 710.01", false)]
        public string EinheitEinstellungA { get; set; }

        /// <summary>
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Einheit B der Einstellung in Satzart 710.02", false)]
        public string EinheitEinstellungB { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Einheit C der Einstellung in Satzart 710.03", false)]
        public string EinheitEinstellungC { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Einheit D der Einstellung in Satzart 710.04", false)]
        public string EinheitEinstellungD { get; set; }

        /// <summary>
        /// –9999 bis 100 000
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Mindestdifferenzdruck für Messwerteinrichtung", false)]
        [Description("–9999 bis 100 000")]
        public double? Mindestdifferenzdruck { get; set; }

        /// <summary>
        /// –9999 bis 100 000
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Maximaldifferenzdruck für Messwerteinrichtung", false)]
        [Description("–9999 bis 100 000")]
        public double? Maximaldifferenzdruck { get; set; }

        /// <summary>
        /// > 0
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Einheit E der Einstellung in Satzart 710.07", false)]
        [Description("> 0")]
        public string EinheitEinstellungE { get; set; }

        /// <summary>
        /// > 0
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(21, "Einheit F der Einstellung in Satzart 710.08", false)]
        [Description("> 0")]
        public string EinheitEinstellungF { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(22, "Einheit G der Einstellung in Satzart 710.09", false)]
        public string EinheitEinstellungG { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(23, "Einheit H der Einstellung in Satzart 710.10", false)]
        public string EinheitEinstellungH { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(24, "Einheit I der Einstellung in Satzart 710.11", false)]
        public string EinheitEinstellungI { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(25, "Masse (netto)", "kg", false)]
        [Description("> 0")]
        public double? MasseNetto { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(26, "Produktbeschreibung", false)]
        public string Produktbeschreibung { get; set; }

        /// <summary>
        /// siehe Tabelle
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(27, "Nennweitensystem", false)]
        [Description("> 0")]
        public string Nennweitensystem { get; set; }

        /// <summary>
        /// nur bei Nennweitensysteme "IP/ISO" und "PN/DIN" zulässig
        /// z. B. '15'
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(28, "Nennmaß", false)]
        [Description("z. B. '15'")]
        public string Nennmaß { get; set; }

        /// <summary>
        /// siehe Tabelle
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(29, "Nenndrucksystem", false)]
        [Description("'ISO PN' nach ISO, 'Class' nach ANSI,'PN' nach DIN")]
        public string Nenndrucksystem { get; set; }

        /// <summary>
        /// 0 bis 160, z. B. '16'
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(30, "Nenndruck", false)]
        [Description("0 bis 160, z. B. '16'")]
        public string Nenndruck { get; set; }

        /// <summary>
        /// 0 bis 100 000 nach VDMA 24 199
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(31, "Schließdruck Δps ", "hPa", false)]
        [Description("0 bis 100 000 nach VDMA 24 199")]
        public double? Schließdruck { get; set; }

        /// <summary>
        /// 0 bis 100 000 z.B. '600', '1600', '2760', '4140'
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(32, "Zulässiger Druck ps", "hPa", false)]
        [Description("0 bis 100 000 z.B. '600', '1600', '2760', '4140'")]
        public double? ZulässigerDruck { get; set; }

        /// <summary>
        /// –60 bis 999 nach DIN EN 1333
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(33, "Mindest-Betriebstemperatur TB", "°C", false)]
        [Description("–60 bis 999 nach DIN EN 1333")]
        public double? MindestBetriebstemperatur { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(34, "Regelbereich des Differenzdruck (von … bis)", "kPa", false)]
        public string RegelbereichDesDifferenzdruck { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(35, "Mess- bzw. Regelbereich des Durchflussbereich (von … bis)", "l/h", false)]
        public string MessRegelbereichDesDurchflussbereich { get; set; }

        /// <summary>
        /// 1 = keine; 2 = stetig; 3 = 2 - Punkt
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(36, "Regelcharakteristik der Armatur", false)]
        [Description("1 = keine; 2 = stetig; 3 = 2 - Punkt")]
        public int? MasseRegelcharakteristikNetto { get; set; }

        /// <summary>
        /// gültig nur für Armaturentyp 11
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(37, "Zeta-Wert (ζ )", false)]
        [Description("gültig nur für Armaturentyp 11")]
        public double? ZetaWert { get; set; }

        /// <summary>
        /// siehe Tabelle 2
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(38, "Einbaulage", false)]
        [Description("siehe Tabelle 2")]
        public int? Einbaulage { get; set; }

        /// <summary>
        /// 0 = nein, 1 = ja
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(39, "Armaturentyp über Funktion berechnen", false)]
        [Description("0 = nein, 1 = ja")]
        public int? ArmaturentypÜberFunktionBerechnen { get; set; }
        #endregion

        /// <summary>
        /// Fills the resource format ArmaturenGrunddaten_ToString_Nennweite_DN with Nennweite, so
        /// the wording comes from the resources rather than from code. string.Format renders a null
        /// Nennweite as empty text; a value of 25 is inserted as "25".
        /// </summary>
        public override string ToString()
        {
            return string.Format(Resources.ArmaturenGrunddaten_ToString_Nennweite_DN, Nennweite);
        }

        /// <summary>
        /// Hidden from the grid. The value is built on each read from the parent's
        /// Produktbezeichnung and this record's Nennweite.
        /// </summary>
        [Browsable(false)]
        public string ProductName
        {
            // For example, Produktbezeichnung "X" with Nennweite 20 gives "X, DN 20", and a null
            // Nennweite gives "X, DN ". The explicit cast throws InvalidCastException when the
            // parent is another record type. A null parent leads to a NullReferenceException when
            // Produktbezeichnung is read. Unlike ToString, the format here is fixed in code.
            get { return string.Format("{0}, DN {1}", ((ProduktHauptgruppeI)ParentRecord).Produktbezeichnung, Nennweite); }
        }
    }
}

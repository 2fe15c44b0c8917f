/*
 * Holds the fields of a type 710.01 record, one nullable property per numbered field, with
 * attributes giving field number, label, unit and grid category. The parent is expected to be the
 * ArmaturenGrunddaten record of type 700, reached through ParentRecord. According to that parent's
 * display names, the unit of Einstellung A is given by its EinheitEinstellungA field (field 14).
 * Field numbering here starts at 3, and the properties only store values; no range named in a
 * Description is checked.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
    /// <summary>
    /// Record type "710.01" names "700" in the position where ArmaturenGrunddaten names "110",
    /// which matches ParentRecord reading the parent as ArmaturenGrunddaten.
    /// </summary>
    [VdiRecord(2, "710.01", "Daten A/Regeldiff., kv - Werte, Einstellungen (710.01)", "700", false, false)]
    public class TypspezifischeDatenA : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Passes everything to Vdi3805RecordIndexed unchanged; unlike ZubehörAlsF, this class
        /// holds no record links and does not override InitializeProperties.
        /// </summary>
        public TypspezifischeDatenA(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from the property grid. It hides base.ParentRecord by name without the new
        /// keyword, so code that holds the object as Vdi3805RecordIndexed still gets the untyped
        /// base property.
        /// </summary>
        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            // The as cast yields null instead of an exception when there is no parent or the
            // parent is another record type. Callers must check for null before reading fields
            // such as EinheitEinstellungA. This differs from ArmaturenGrunddaten.ProductName,
            // whose explicit cast throws.
            get { return base.ParentRecord as ArmaturenGrunddaten; }
        }

        #region Satzdaten : Satz 710.01 (Daten A/Regeldiff., kv - Werte, Einstellungen)

        /// <summary>
        /// > 0 Thermostatventil bei der Einstellung
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Regeldifferenz (Xp)", "K", false)]
        [Description("> 0 Thermostatventil bei der Einstellung")]
        public double? Regeldifferenz { get; set; }

        /// <summary>
        /// > 0 bis zur nächsten Einstellung
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Schrittweite der Regeldifferenz", false)]
        [Description("> 0 bis zur nächsten Einstellung")]
        public double? SchrittweiteDerRegeldifferenz { get; set; }

        /// <summary>
        /// z. B. offen, Werkseinstellung
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Einstellung A (alphanumerisch)", false)]
        [Description("z. B. offen, Werkseinstellung")]
        public string EinstellungAAlphanumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>M</use>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Einstellung A (numerisch)", false)]
        public double? EinstellungANumerisch { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Schrittweite der Einstellung A", false)]
        public double? SchrittweiteDerEinstellung { get; set; }

        /// <summary>
        /// nur bei Einrohrsystemen (über den Bypasspfad)
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "kvb-Wert", "m3/h", false)]
        [Description("nur bei Einrohrsystemen (über den Bypasspfad)")]
        public double? Kvb { get; set; }

        /// <summary>
        /// nur bei Einrohrsystemen: kvH-Wert (über den Heizflächen-pfad)
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "kv-Wert", "m3/h", false)]
        [Description("nur bei Einrohrsystemen: kvH-Wert (über den Heizflächen-pfad)")]
        public double? Kv { get; set; }

        /// <summary>
        /// bezogen auf den Einstellwert
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "kvs-Wert", "m³/h", false)]
        [Description("bezogen auf den Einstellwert")]
        public double? Kvs { get; set; }

        /// <summary>
        /// Geräuschgrenze
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Δpmax", "hPa", false)]
        [Description("Geräuschgrenze")]
        public double? Dpmax { get; set; }

        /// <summary>
        /// anfallender minimaler Druckverlust einer Einrichtung zur Messung
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Δpmin. Messeinrichtung", "hPa", false)]
        [Description("anfallender minimaler Druckverlust einer Einrichtung zur Messung")]
        public double? DpminMesseinrichtung { get; set; }

        /// <summary>
        /// anfallender maximaler Druckverlust einer Einrichtung zur Messung
        /// </summary>
        /// <use>O</use>
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Δpmax.Messeinrichtung", "hPa", false)]
        [Description("anfallender maximaler Druckverlust einer Einrichtung zur Messung")]
        public double? DpmaxMesseinrichtung { get; set; }

        /// <summary>
        /// ≥ 0.0
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Sollwert (Q)", "m³/h", false)]
        [Description("≥ 0.0")]
        public double? Sollwert { get; set; }

        /// <summary>
        /// Druckdifferenz über dem Ventil
        /// </summary>
        /// <use>W</use>
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Wirkdruck (Δp Drosseldruck)", "hPa", false)]
        [Description("Druckdifferenz über dem Ventil")]
        public double? Wirkdruck { get; set; }
        #endregion
    }
}

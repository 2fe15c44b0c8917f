/*
 * Holds one control sequence (block H) of a fitting, chosen by heating or cooling, with its kvs
 * value, its maximum differential pressures and the H setting as text, number and step size.
 * Attributes give each property its running number from 3 to 9, its unit and its category.
 * ParentRecord returns the owning ArmaturenGrunddaten record through the base class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Settings;
using static Talrovel.VDI3805.Attributes.VdiRecordAttribute;

namespace Talrovel.VDI3805.Blatt02.Records
{
    [VdiRecord(Type.Datensatz, "710.10", "Daten H/Regelsequenzen (710.10)", "700", false, false)]
    public class Regelsequenzen
        : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Per the Description, 1 selects heating and 2 selects cooling; the int? type also accepts
        /// any other number.
        /// </summary>
        [VdiDisplayName(3, "Wahl der Regelsequenzen Heizen/Kühlen")]
        [Description("1 = Heizen 2 = Kühlen")]
        [Category("Satzdaten")]
        public int? WahlDerRegelsequenzenHeizenKühlen { get; set; }

        [VdiDisplayName(4, "kvs-Wert Regelsequenzen (Heizen/Kühlen)", "m³/h")]
        [Description("bezogen auf den Einstellwert")]
        [Category("Satzdaten")]
        public double? Kvs { get; set; }

        [VdiDisplayName(5, "Δpmax Regelsequenzen (Heizen/Kühlen)", "hPa")]
        [Category("Satzdaten")]
        public double? ΔpmaxRegelsequenzen { get; set; }

        /// <summary>
        /// Unlike ΔpmaxRegelsequenzen, this limit is tied to the noise limit named in its
        /// Description.
        /// </summary>
        [VdiDisplayName(6, "Δpmax für Geräuschgrenze Regelsequenzen (Heizen/Kühlen)", "hPa")]
        [Category("Satzdaten")]
        [Description("Geräuschgrenze")]
        public double? ΔpmaxFürGeräuschgrenzeRegelsequenzen { get; set; }

        [VdiDisplayName(7, "Einstellung H (alphanumerisch)")]
        [Description("z.B. offen, Werkseinstellung")]
        [Category("Satzdaten")]
        public string EinstellungHAlphanumerisch { get; set; }

        [VdiDisplayName(8, "Einstellung H (numerisch)")]
        [Category("Satzdaten")]
        public double? EinstellungHNumerisch { get; set; }

        [VdiDisplayName(9, "Schrittweite der Einstellung H")]
        [Category("Satzdaten")]
        public double? SchrittweiteDerEinstellungH { get; set; }

        [Browsable(false)]
        public ArmaturenGrunddaten ParentRecord
        {
            get
            {
                return Parent<ArmaturenGrunddaten>();
            }
        }
    }
}

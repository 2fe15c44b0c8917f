/*
 * Declares the insulation record types for sheet 1000: a primary 700 record with product name and
 * nominal width, a 710.01 record with thickness and thermal conductivity whose attribute names
 * "700", and a primary 800 TGA-number record. The attributes carry each record's number, title and
 * flags, plus each field's position, display name and unit.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt1000.Records
{
    [VdiRecord(1000, "700", "Daemmungs Grunddaten (700)", "110",
        isPrimary: true, isNumeric: false)]
    public class DaemmungsGrunddaten : Bauteildaten
    {
        [Category("Satzdaten")]
        [VdiDisplayName(04, "Produktname")]
        public string Produktname { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(05, "Innendurchmesser / Nennweite", unit: "mm")]
        public int? Nennweite { get; set; }

        #region Overrides

        public override string ToString()
        {
            // String concatenation treats a null Produktname as empty, giving " []".
            return base.ToString() + " [" + Produktname + "]";
        }
        #endregion
    }

    [VdiRecord(1000, "710.01", "Technische Daten Dämmung (710.01)", "700",
        isNumeric: false, isPrimary: false)]
    public class TechnischeDatenDaemmung : Vdi3805RecordIndexed
    {
        #region Properties

        [VdiDisplayName(03, "Dicke", unit: "mm")]
        [Category("Satzdaten")]
        public double Dicke { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(04, "Wärmeleitfähigkeit", unit: "W/(m*K)")]
        public double Waermeleitfaehigkeit { get; set; }

        /// <summary>
        /// Browsable(false) keeps the parent link out of property-grid views.
        /// </summary>
        [Browsable(false)]
        public DaemmungsGrunddaten ParentRecord { get; }

        #endregion
    }

    [VdiRecord(1000, "800", "TGA-Nummer (800)", "110",
        isPrimary: true, isNumeric: false)]
    public class Blatt1000TgaNummer : TgaNummer
    {
    }

}

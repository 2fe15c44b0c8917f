using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 710.01 Längen: one module length of a manifold with its outlet count, kvs value and content.
    /// The TGA number (800) points to it; 710.11 and 710.12 hang under it.
    /// </summary>
    [VdiRecord(32, "710.01", "Längen (710.01)", "700")]
    public class Längen : Vdi3805RecordIndexed
    {
        public Längen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public new VerteilerGrunddaten ParentRecord => base.ParentRecord as VerteilerGrunddaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Anzahl der Abgänge"), Description("je Kammer")]
        public int AnzahlAbgänge { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Baulänge des Moduls mit seitlichen Stutzen", "mm")]
        public double BaulängeDesModulsMitSeitlichenStutzen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "kvs-Wert", "m³/h")]
        public double KvsWert { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Medieninhalt", "l")]
        public double Medieninhalt { get; set; }
    }
}

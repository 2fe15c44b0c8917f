/*
 * Declares data fields 4 to 7 of record 700, each tagged with its field number, unit and the text
 * shown in the grid.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt32.Records
{
    /// <summary>
    /// 700 Verteiler Grunddaten: hangs under record 110 and is the parent of every 710.xx record,
    /// of 720 and, through the TGA number, of the Längen record of an article.
    /// </summary>
    [VdiRecord(32, "700", "Verteiler Grunddaten (700)", "110", unique: true)]
    public class VerteilerGrunddaten : Bauteildaten
    {
        public VerteilerGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Field 4 is kept as a hidden plain int; AufbauEnum shows the same value as a
        /// VerteilerAufbau under a hand-written 04 label, so the two never disagree.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Aufbau"), Browsable(false)]
        public int Aufbau { get; set; }

        /// <summary>
        /// The cast does no range check: an Aufbau of 4 gives (VerteilerAufbau)4, a value with no
        /// named member.
        /// </summary>
        [Category("Satzdaten"), DisplayName("04 - Aufbau"), Description("1 = Verteiler; 2 = Sammler; 3 = Verteiler und Sammler")]
        public VerteilerAufbau AufbauEnum { get => (VerteilerAufbau)Aufbau; set => Aufbau = (int)value; }

        /// <summary>
        /// Nullable, so an empty field stays null instead of 0; the "&gt; 0" text is only shown,
        /// not checked here.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Maximaler Betriebsdruck", "bar"), Description("> 0")]
        public double? MaximalerBetriebsdruck { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Maximale Betriebstemperatur", "°C"), Description("> 0")]
        public double? MaximalerBetriebstemperatur { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Minimaler lichter Querschnitt", "mm²"), Description("> 0")]
        public double? MinimalerLichterQuerschnitt { get; set; }
    }
}

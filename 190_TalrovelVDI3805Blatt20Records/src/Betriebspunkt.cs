/*
 * Holds one indexed operating-point record of sheet 20 as typed, nullable properties. The
 * constructor hands the library, the raw record text and the record information to the indexed
 * base class, and ParentRecord narrows the base parent to a Frischwasserstation. The Category,
 * VdiDisplayName and Description attributes describe each value for display, and field numbers 3
 * to 10 follow declaration order.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.13", "Betriebspunkt (710.13)", "710.12", false, false)]
    public class Betriebspunkt : Vdi3805RecordIndexed
    {
        public Betriebspunkt(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Frischwasserstation ParentRecord => base.ParentRecord as Frischwasserstation;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "WW-Bezugstemperatur", "°C", false)]
        public double? WwBezugstemperatur { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Kaltwassertemperatur", "°C", false)]
        [Description("Zulauftemperatur")]
        public double? Kaltwassertemperatur { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Temperatur Vorlauf (Heizung)", "°C", false)]
        public double? TemperaturVorlauf { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "WW-Menge (Zapfmenge)", "l/min", false)]
        public double? WwMenge { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Volumenstrom (Heizungsseite)", "m³/h", false)]
        public double? VolumenstromHeizungsseite { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Übertragungsleistung", "kW", false)]
        public double? Übertragungsleistung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Druckverlust (TW-Seite)", "hPa", false)]
        public double? DruckverlustTrinkwasser { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(10, "elektr. Leistungsaufnahme Nennlast", "W", false)]
        [Description("ohne Zirkulationspumpe")]
        public double? ElektrLeistungsaufnahmeNennlast { get; set; }
    }
}

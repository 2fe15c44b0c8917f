/*
 * Models the charging-station record of sheet 20 as typed, nullable properties on an indexed
 * record. The constructor only forwards the library, the raw record text and the record
 * information to the base class. ParentRecord narrows the base parent to Kenngrößen with an as
 * cast that gives null for a missing parent or any other parent type. Fields 3 to 19 follow
 * declaration order, and several numeric fields hold codes whose meaning is given in their
 * Description attribute.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.14", "Ladestation (710.14)", "700", false, false)]
    public class Ladestation : Vdi3805RecordIndexed
    {
        public Ladestation(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Nennweite", false)]
        public int? Nennweite { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "max. Temperatur primär", "°C", false)]
        [Description("z.B. Kollektorseite")]
        public double? MaxTemperaturPrimär { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "max. Betriebsdruck Primär", "MPa", false)]
        public double? MaxBetriebsdruckPrimär { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "max. Temperatur sekundär", "°C", false)]
        [Description("Speicherseite")]
        public double? MaxTemperaturSekundär { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "max. Betriebsdruck sekundär", "MPa", false)]
        public double? MaxBetriebsdruckSekundär { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Übertragungsleistung", "kW", false)]
        public double? Übertragungsleistung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Zahl der Ladeschichten", false)]
        public int? Zirkulationspumpe { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Kvs-Wert primärseitig", "m³/h", false)]
        public double? KvsWertPrimärseitig { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Kvs-Wert sekundärseitig", "m³/h", false)]
        public int? KvsWertSekundärseitig { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Montageart", false)]
        [Description("1 = freistehend, 2 = am Speicher montiert, 3 = wandhängend, 4 = universell")]
        public int? Montageart { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(13, "mit integrierter Regelung", false)]
        [Description("0 = nein, 1 = ja")]
        public int? MitIntegrierterRegelung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Wärmemengenerfassung", false)]
        [Description("0 = nein, 1 = ja")]
        public int? Wärmemengenerfassung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Primärpumpe gleich Solarpumpe", false)]
        [Description("0 = nein, 1 = ja")]
        public int? PrimärpumpeGleichSolarpumpe { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(16, "elektr. Leistungsaufnahme Primärpumpe", "W", false)]
        public double? ÉlektrLeistungsaufnahmePrimärpumpe { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Elektr. Leistungsaufnahme Sekundärpumpe", "W", false)]
        public double? ElektrLeistungsaufnahmeSekundärpumpe { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(18, "elektr. Leistungsaufnahme Standby", "W", false)]
        public double? ElektrLeistungsaufnahmeStandby { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(19, "Werkstoff-Wärmetauscher", false)]
        [Description("1 = Edelstahl – kupfergelötet, 2 = Edelstahl - nickelgelötet, 3 = Edelstahl - geschweißt, 4 = Edelstahl – geschraubt, 5 = sonstiges")]
        public double? WerkstoffWärmetauscher { get; set; }
    }
}

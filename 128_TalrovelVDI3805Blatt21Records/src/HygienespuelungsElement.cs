/*
 * Records the hygiene-flush features of a product under Grunddaten. These are which triggers can
 * start a flush, the adjustable ranges for cold and warm water temperature, flush time and
 * interval, the flush rate, and whether data is logged.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class HygienespülungsElement : Vdi3805RecordIndexed
    {
        public HygienespülungsElement(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        /// <summary>
        /// The four trigger flags are independent 0/1 values, so a product can combine several
        /// triggers, and any of them may be null.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? AuslösungÜberMedientemperatur { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? AuslösungÜberVolumenstrom { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? AuslösungÜberZeitIntervall { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? AuslösungÜberDatum { get; set; }

        /// <summary>
        /// Each Minimale/Maximale pair bounds one adjustable range. No check keeps the minimum at
        /// or below the maximum, or ties the range to its trigger flag being 1.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 20")]
        public double? MinimaleTemperaturTrinkwasserKalt { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 35")]
        public double? MaximaleTemperaturTrinkwasserKalt { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 30")]
        public double? MinimaleTemperaturTrinkwasserWarm { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 55")]
        public double? MaximaleTemperaturTrinkwasserWarm { get; set; }

        /// <summary>
        /// The time and interval ranges follow the same pairing, and the code attaches no unit to
        /// either.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 3")]
        public double? MinimaleSpülzeit { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 15")]
        public double? MaximaleSpülzeit { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 2")]
        public double? MinimalesSpülintervall { get; set; }

        [Category("Satzdaten")]
        [Description("Einstellbereich z. B. 144")]
        public double? MaximalesSpülintervall { get; set; }

        [Category("Satzdaten")]
        [Description("Entwässerungsleistung z. B. 0,5")]
        public double? Spülleistung { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Datenprotokollierung { get; set; }
    }
}

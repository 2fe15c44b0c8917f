/*
 * Models the sheet-4 record keyed "710.02" for sewage pumps, a smaller counterpart of the
 * lifting-unit record. Fields 3 to 10 reuse several of its properties under the same names but at
 * different positions, such as ball passage, cutter, operating mode and pump mass. Values are
 * nullable numbers or strings, and the constructor only forwards to the indexed base record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt04.Records
{
    [VdiRecord(4, "710.02", "Abwasser-Pumpen (710.02)", "700", true)]
    public class AbwasserPumpen: Vdi3805RecordIndexed
    {
        /// <summary>
        /// Passes all arguments unchanged to Vdi3805RecordIndexed and adds nothing.
        /// </summary>
        public AbwasserPumpen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten"), VdiDisplayName(3, "freier Kugeldurchgang", "mm")]
        public double? FreierKugeldurchgang { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Angebaute Pumpensteuerung")]
        [Description("0 = nein, 1 = ja")]
        public int? AngebautePumpensteuerung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Schneidvorrichtung")]
        [Description("0 = nein, 1 = ja")]
        public int? Schneidvorrichtung { get; set; }

        /// <summary>
        /// This is the same S-code text field as in AbwasserHebeanlagen, but at position 6 rather
        /// than 7, so positions must not be copied between the two classes.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Betriebsart")]
        [Description("S1 = Dauerbetrieb; S2 = Kurzzeitbetrieb; S3 = Aussetzbetrieb; S6 = Periodischer Betrieb; S9 = FU-Betrieb Hinweis: nach EN 60034-1")]
        public string Betriebsart { get; set; }
        [Category("Satzdaten"), VdiDisplayName(7, "Art des S2/S3-Betriebs")]
        [Description("z. B. bei S2: 8 Minuten; z. B. bei S3: 40 %")]
        public string ArtDesS2S3 { get; set; }

        /// <summary>
        /// Uses the EN 12050 codes that AbwasserHebeanlagen stores as ArtDerAbwasserhabeanlage.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(8, "Einsatzbereich der Abwasserpumpe")]
        [Description("1 = Fäkalienhebeanlage (EN 12050-1); 2 = Abwasserhebeanlage für fäkalienfreies Abwasser (EN 12050-2); 3= Abwasserhebeanlage zur begrenzten Verwendung (EN 12050-3)")]
        public int? EinsatzbereichDerAbwasserpumpe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Aufstellort der Pumpe")]
        [Description("1= Überflur (Freiaufstellung); 2= Unterflur (in der Bodenplatte); 3= im Schacht")]
        public int? AufstellortDerPumpe { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Masse Pumpe (netto)", "kg")]
        [Description("Anmerkung: Einzelpumpe")]
        public double? MassePumpe { get; set; }
    }
}

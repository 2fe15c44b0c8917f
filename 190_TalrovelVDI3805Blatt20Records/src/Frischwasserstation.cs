/*
 * Holds one 710.12 record for a fresh-water station below a Kenngrößen parent. Ratings are
 * nullable doubles, while yes/no features and the material and mounting choices are nullable ints
 * holding codes explained in each Description. The constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.12", "Frischwasserstation (710.12)", "700")]
    public class Frischwasserstation : Vdi3805RecordIndexed
    {
        public Frischwasserstation(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Null when the parent is missing or of another type, since the cast uses as.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Max. \u00dcbertragungsleistung", unit: "kW")]
        public double? MaxÜbertragungsleistung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "max. Temp. Vorlauf (Heizungsseite)", unit: "\u00b0C")]
        public double? MaxTempVorlauf { get; set; }

        /// <summary>
        /// Pressures here are in MPa, unlike the bar used by ElektroWarmwasserspeicher and
        /// Trinkwassererwärmung. 1 MPa equals 10 bar.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Max. Betriebsdruck (Heizungsseite)", unit: "MPa")]
        public double? MaxBetriebsdruckHeizung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Max. WW-Temp.", unit: "\u00b0C")]
        public double? MaxWwTemp { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "mindest-WW-Menge (Zapfmenge)", unit: "l/min")]
        public double? MindestWwMenge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "max. Betriebsdruck (TW-Seite)", unit: "MPa")]
        public double? MaxBetriebsdruckTrinkwasser { get; set; }

        /// <summary>
        /// Fields 9 to 12 are flags coded 0 for no and 1 for yes. Null carries no answer and so
        /// differs from 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Zirkulationspumpe")]
        [Description("0 = nein, 1 = Ja")]
        public int? Zirkulationspumpe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "W\u00e4rmemengenerfassung")]
        [Description("0 = nein, 1 = Ja")]
        public int? Wärmemengenerfassung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "mit integrierter Regelung")]
        [Description("0 = nein, 1 = Ja")]
        public int? MitIntegrierterRegelung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Kaskadenfunktion")]
        [Description("0 = nein, 1 = Ja")]
        public int? Kaskadenfunktion { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "elektr. Leistungsaufnahme Standby", "W")]
        public double? ElektrLeistungsaufnahmeStandby { get; set; }

        /// <summary>
        /// DN is the nominal pipe size, so a value of 20 stands for DN 20.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Nennweite TW-Seite", unit: "DN")]
        public double? NennweiteTWSeite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Nennweite Heizungsseite", unit: "DN")]
        public double? NennweiteHeizungsseite { get; set; }

        /// <summary>
        /// Code 1 to 5. For example, 3 means welded stainless steel and 5 any other material.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Werkstoff-W\u00e4rmetauscher")]
        [Description("1 = Edelstahl – kupfergel\u00f6tet, 2 = Edelstahl - nickelgel\u00f6tet, 3 = Edelstahl - geschwei\u00dft, 4 = Edelstahl – geschraubt, 5 = sonstiges")]
        public int? WerkstoffWärmetauscher { get; set; }

        /// <summary>
        /// Code 1 to 4. For example, 2 means mounted on the storage tank and 4 universal.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Montageart")]
        [Description("1 = freistehend, 2 = am Speicher montiert, 3 = wandh\u00e4ngend, 4 = universell")]
        public int? Montageart { get; set; }
    }
}

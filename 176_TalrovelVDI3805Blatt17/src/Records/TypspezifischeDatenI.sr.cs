using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    /// <summary>
    /// Satzart 710.10: Daten I / Sicherheitsventil
    /// </summary>
    [VdiRecordAttribute(17, "710.10", "Daten I / Sicherheitsventil (710.10)", "700")]
    public class TypspezifischeDatenI : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenI(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation):base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Typed view of the parent; the as cast gives null when the parent is not a
        /// VentilGrunddaten.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;


        /// <summary>
        /// Volume in ℓ, above 0 per the description; it goes with the maximum heat output below,
        /// given in kW and limited to at most 2200 by its description.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(3, @"Nennvolumen Trinkwassererwärmer (TWE)", "ℓ")]
        [System.ComponentModel.Description("> 0")]
        public double? NennvolumenTrinkwassererwärmer
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(4, @"Maximale Heizleistung Wärmeerzeuger", @"kW")]
        [System.ComponentModel.Description("> 0 ≤ 2200")]
        public double? MaximaleHeizleistungWärmeerzeuger
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(5, @"Einstellung I (alphanumerisch)")]
        [System.ComponentModel.Description("z.B. offen, Werkseinstellung")]
        public string EinstellungIAlphanumerisch
        {
            get;
            set;
        }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(6, @"Einstellung I (numerisch)")]
        public double? EinstellungINumerisch
        {
            get;
            set;
        }

        /// <summary>
        /// Although named a step width, its description matches the step counts of the other
        /// settings: empty means continuous, the German "null" (zero) means the last setting, and
        /// otherwise it ranges from 0 to 10 000.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayNameAttribute(7, @"Schrittweite der Einstellung I")]
        [System.ComponentModel.Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer= kontinuierliche Einstellung, null= letzte Einstellung")]
        public double? SchrittweiteDerEinstellungI
        {
            get;
            set;
        }
    }
}

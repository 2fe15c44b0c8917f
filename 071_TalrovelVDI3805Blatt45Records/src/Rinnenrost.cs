/*
 * Maps the grating of a drainage channel, record type 710.15 with 700.10, to typed fields for its
 * design, material, surface, fixing, slip resistance, load class and installation length.
 * Construction is left to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Rinnenrost (710.15)
    /// </summary>
    [VdiRecord(45, "710.15", "Rinnenrost (710.15)", "700.10", false, false)]
    public class Rinnenrost : Vdi3805RecordIndexed
    {
        public Rinnenrost(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Produktbezeichnung")]
        public string? Produktbezeichnung { get; set; }

        /// <summary>
        /// Free text with examples in the Description, not a code.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Ausführung Ablaufrost")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string? AusführungAblaufrost { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Werkstoff des Ablaufrost")]
        [Description("1 = nicht rostender Stahl; 2 = Gusseisen; 3 = Kunststoff; 4 = Aluminium; 5 = Mineralwerkstoff; 6 = Glas")]
        public string? WerkstoffDesAblaufrost { get; set; }
 
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Oberflächen Ablaufrost")]
        [Description("z.B. epoxiert, grundiert,  lackiert, pulverbeschichtet, emailliert, geschliffen, gebürstet, poliert")]
        public string? OberflächenAblaufrost { get; set; }

        /// <summary>
        /// Code listed in the Description, for example 2 = verschraubt.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Befestigung des Rostes")]
        [Description("1 = lose eingelegt; 2 = verschraubt; 3 = verriegelbar; 4 = geklemmt")]
        public int? BefestigungDesRostes { get; set; }

        /// <summary>
        /// 0 = nein and 1 = ja, stored as an int.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Rutschhemmung des Ablaufrost")]
        [Description("0 = nein; 1 = ja")]
        public int? RutschhemmungDesAblaufrost { get; set; }

        /// <summary>
        /// Load class code, for example 3 stands for L 15; the Description names DIN EN 1253-1 and
        /// DIN EN 124 as the sources of these classes.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Belastungsklasse 'Abläufe, Abdeckungen und Aufsätze'")]
        [Description("1 = H 1,5; 2 = K 3; 3 = L 15; 5 = M 125; nach DIN EN 1253-1 (Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)")]
        public int? BelastungsklasseAbläufe { get; set; }

        /// <summary>
        /// Max and Min give the longest and shortest clear installation length in mm from fields 10
        /// and 11; AbmessungenRinneRahmen uses the same property names for its fields 5 and 6.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "max. Einbaulänge", "mm")]
        [Description("Lichte Länge")]
        public double? Max { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "min. Einbaulänge", "mm")]
        [Description("Lichte Länge")]
        public double? Min { get; set; }

        #endregion
    }
}

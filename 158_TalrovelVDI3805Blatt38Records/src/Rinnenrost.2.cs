/*
 * Models record 710.15, a grate for a drain or channel, under parent Ablaufdaten (710.01). The
 * constructor forwards to Vdi3805RecordIndexed. The properties cover fields 3 to 13: free-text
 * descriptions, nullable codes for fixing, slip resistance and load classes, and a length range in
 * millimetres.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.15", "Rinnenrost (710.15)", "710.01", false, false)]
    public class Rinnenrost : Vdi3805RecordIndexed
    {
        public Rinnenrost(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "Ausführung Ablaufrost")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string AusführungAblaufrost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "Werkstoff des Ablaufrost")]
        [Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, 5 = Mineralwerkstoff, 6 = Glas")]
        public string WerkstoffDesAblaufrost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Befestigung des Rostes")]
        [Description("1 = lose eingelegt, 2 = verschraubt, 3 = verriegelbar, 4 = geklemmt,")]
        public int? BefestigungDesRostes { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Ausführung des Ablaufrost")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string AusführungDesAblaufrost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Oberflächen Ablaufrost")]
        [Description("z.B. epoxiert, grundiert,  lackiert, pulverbeschichtet, emailliert, geschliffen, gebürstet, poliert")]
        public string OberflächenAblaufrost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Rutschhemmung des Ablaufrost")]
        [Description("0 = nein, 1 = ja")]
        public int? RutschhemmungDesAblaufrost { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Belastungsklasse Abläufe Abdeckungen und Aufsätze")]
        [Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125 nach DIN EN 1253-1 (Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)")]
        public int? BelastungsklasseAbläufeAbdeckungenUndAufsätze { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "BelastungsklasseEntwässerungsrinnen für Verkehrsflächen")]
        [Description("1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900 nach DIN EN 1433")]
        public int? BelastungsklasseentwässerungsrinnenFürVerkehrsflächen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "max. Einbaulänge", "mm")]
        [Description("Lichte Länge")]
        public double? Max { get; set; }

        [Category("Satzdaten"), VdiDisplayName(13, "min. Einbaulänge", "mm")]
        [Description("Lichte Länge")]
        public double? Min { get; set; }

    }
}

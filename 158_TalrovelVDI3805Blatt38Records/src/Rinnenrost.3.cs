/*
 * Defines record type 710.15, the grate of a drainage channel, as a Vdi3805RecordIndexed subclass
 * in the 710.01 group. Text fields hold the design, material and surface finish. Integer codes
 * hold the fixing method, slip resistance and two separate load-class scales. Two millimetre
 * values give the clear installation length range. The material field is declared as string while
 * its description lists the numbers 1 to 6, so a code such as 3 for plastic is carried as text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.15", "Rinnenrost (710.15)", "710.01")]
    public class Rinnenrost : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Hidden from property grids and without a setter, this property only exposes the
        /// Ablaufdaten record.
        /// </summary>
        [Browsable(false)]
        public Ablaufdaten ParentRecord { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Fields 4 and 7 share the same label text and examples but are separate properties with
        /// their own numbers.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Ausführung Ablaufrost")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string AusführungAblaufrost { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(5, "Werkstoff des Ablaufrost")]
        [Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, 5 = Mineralwerkstoff, 6 = Glas")]
        public string WerkstoffDesAblaufrost { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Codes 1 to 4 name the fixing method, from loosely laid in to clamped, and null leaves it
        /// unset.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(6, "Befestigung des Rostes")]
        [Description("1 = lose eingelegt, 2 = verschraubt, 3 = verriegelbar, 4 = geklemmt,")]
        public int? BefestigungDesRostes { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(7, "Ausführung des Ablaufrost")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string AusführungDesAblaufrost { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(8, "Oberflächen Ablaufrost")]
        [Description("z.B. epoxiert, grundiert,  lackiert, pulverbeschichtet, emailliert, geschliffen, gebürstet, poliert")]
        public string OberflächenAblaufrost { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This is a 0/1 flag for slip resistance, kept as an integer to match the coded field.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(9, "Rutschhemmung des Ablaufrost")]
        [Description("0 = nein, 1 = ja")]
        public int? RutschhemmungDesAblaufrost { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// This load class applies to drains and covers under DIN EN 1253-1 or DIN EN 124. For
        /// example, code 3 selects L 15.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(10, "Belastungsklasse Abläufe Abdeckungen und Aufsätze")]
        [Description("1 = H 1,5, 2 = K 3, 3 = L 15, 5 = M 125 nach DIN EN 1253-1 (Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)")]
        public int? BelastungsklasseAbläufeAbdeckungenUndAufsätze { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Channels for traffic areas use a separate scale under DIN EN 1433, so the same integer
        /// here means a different class. For instance, 4 stands for D 400.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(11, "BelastungsklasseEntwässerungsrinnen für Verkehrsflächen")]
        [Description("1 = A 15, 2 = B125, 3 = C 250, 4 = D 400, 5 = E 600, 6 = F 900 nach DIN EN 1433")]
        public int? BelastungsklasseentwässerungsrinnenFürVerkehrsflächen { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Max and Min give the clear installation length range in mm. They are numbered 12 and 13,
        /// after the coded fields.
        /// </summary>
        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        [VdiDisplayName(12, "max. Einbaulänge", "mm")]
        public double? Max { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        [VdiDisplayName(13, "min. Einbaulänge", "mm")]
        public double? Min { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}

namespace Talrovel.VDI3805.Blatt45.Records
{
    using Attributes;
    using Talrovel.VDI3805.Enums;    
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Satzart 710.15
    /// </summary>
    [VdiRecord(45,"710.15", "Rinnenrost (710.15)", "700.10")]
    public class Rinnenrost : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Vom Hersteller vergebener Produktname des Ablaufrosts    
        /// </summary>

        [VdiDisplayName(3, "Produktbezeichnung")]
        [Category("Satzdaten")]
        public string Produktbezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Beschreibung der Ausführung des Ablaufrosts    
        /// <para>Beispiele für Ablaufroste sind:
        ///  Maschenrosten
        ///  - Gitterroste
        ///  - Designrost
        ///  - befliesbarer Abdeckung</para>
        /// </summary>

        [VdiDisplayName(4, "Ausführung Ablaufrost")]
        [Category("Satzdaten")]
        [Description("z.B. Maschenrosten, Gitterroste,  Designrost, befliesbarer Abdeckung")]
        public string AusführungAblaufrost
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation des Werkstoffes des Ablaufrostes.
        /// <para>Werte: 
        /// – 1 = nicht rostender Stahl
        /// – 2 = Gusseisen
        /// – 3 = Kunststoff
        /// – 4 = Aluminium
        /// – 5 = Mineralwerkstoff
        ///– 6 = Glas</para> 
        /// </summary>

        [VdiDisplayName(5, "Werkstoff des Ablaufrost")]
        [Category("Satzdaten")]
        [Description("1 = nicht rostender Stahl; 2 = Gusseisen; 3 = Kunststoff; 4 = Aluminium; 5 = Mineralwerkstoff; 6 = Glas")]
        public string WerkstoffDesAblaufrost
        {
            get;
            set;
        }

        /// <summary>
        /// Oberfläche des Ablaufrosts    
        /// <para>Beispiele: 
        /// • epoxiert 
        /// • grundiert
        /// • lackiert 
        /// • pulverbeschichtet 
        /// • emailliert 
        /// • geschliffen 
        /// • gebürstet 
        /// • poliert</para>
        /// </summary>

        [VdiDisplayName(6, "Oberflächen Ablaufrost")]
        [Category("Satzdaten")]
        [Description("z.B. epoxiert, grundiert,  lackiert, pulverbeschichtet, emailliert, geschliffen, gebürstet, poliert")]
        public string OberflächenAblaufrost
        {
            get;
            set;
        }

        /// <summary>
        /// Art der Befestigung des Rostes    
        /// <para>Werte: 
        /// – 1: Der Rost wird ohne  zusätzliche Befestigung lose eingelegt.
        /// – 2: Der Rost wird verschraubt und ist eingeschraubt. Er ist im eingeschraubten Zustand nicht lose je nach Ausführung austauschbar. Der Werkzeugeinsatz ist innen und/oder außen.  Die  Befestigung  kann  optional, je  nach  Ausführung, arretiert sein. 
        /// – 3: Der Rost ist verriegelbar. 
        /// – 4: Der Rost ist geklemmt und mit dem Well gasdicht verbunden</para>
        /// </summary>

        [VdiDisplayName(7, "Befestigung des Rostes")]
        [Category("Satzdaten")]
        [Description("1 = lose eingelegt; 2 = verschraubt; 3 = verriegelbar; 4 = geklemmt")]
        public int? BefestigungDesRostes
        {
            get;
            set;
        }

        /// <summary>
        /// Ausstattung mit Rutschhemmung    
        /// <para>Werte: 
        /// – 0 = nein 
        /// – 1 = ja</para>
        /// </summary>

        [VdiDisplayName(8, "Rutschhemmung des Ablaufrost")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? RutschhemmungDesAblaufrost
        {
            get;
            set;
        }

        /// <summary>
        /// Belastungsklasse der Abläufe, Abeckungen und Aufsätze
        /// <para>Werte: 
        /// – 1 = H 1,5
        /// – 2 = K 3
        /// – 3 = L 15
        /// – 5 = M 125, nach DIN EN 1253-1(Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)</para>
        /// </summary>

        [VdiDisplayName(9, "Belastungsklasse 'Abläufe, Abdeckungen und Aufsätze'")]
        [Category("Satzdaten")]
        [Description("1 = H 1,5; 2 = K 3; 3 = L 15; 5 = M 125; nach DIN EN 1253-1 (Abläufe für Gebäude) bzw. DIN EN 124 (Aufsätze und Abdeckungen für Verkehrsflächen)")]
        public int? BelastungsklasseAbläufe
        {
            get;
            set;
        }

        /// <summary>
        /// Einbaumaß: maximale Länge
        /// <para> Einheit: mm
        /// Beschreibung: Lichte Länge</para>
        /// </summary>

        [VdiDisplayName(10, "max. Einbaulänge", "mm")]
        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        public double? Max
        {
            get;
            set;
        }

        /// <summary>
        /// Einbaumaß: minimale Länge 
        /// <para>Einheit: mm 
        /// Beschreibung: Lichte Länge</para>
        /// </summary>

        [VdiDisplayName(11, "min. Einbaulänge", "mm")]
        [Category("Satzdaten")]
        [Description("Lichte Länge")]
        public double? Min
        {
            get;
            set;
        }
    }
}

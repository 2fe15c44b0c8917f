/*
 * Describes one internal heat exchanger or jacket record of sheet 20 as typed properties on an
 * indexed record, with a ParentRecord typed as Kenngrößen. Field numbers 3 to 9 follow declaration
 * order, and each attribute supplies the display name, the unit and the property-grid category.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Encoders;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.05", "Interne Wärmeübertrager/Doppelmantel (710.05)", "700", false, false)]
    public class InterneWärmeübertragerDoppelmantel : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }
        
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bezeichnung des Wärmeübertragers", false)]
        public string BezeichnungDesWärmeübertragers { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Höhe Anschluss Eintritt", "mm", false)]
        public double? HöheAnschlussEintritt { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Höhe Anschluss Auslass", "mm", false)]
        public double? HöheAnschlussAuslass { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Volumen", "l", false)]
        public double? Volumen { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Wärmeverlustrate vom Wärmeübertrager zur Umgebung", "kWh/d", false)]
        [Description("nur bei Mantelwärmeübertragern und externen Wärmeübertragern")]
        public double? WärmeverlustrateVomWärmeübertragerZurUmgebung { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Heizwasserinhalt", "l", false)]
        public double? Heizwasserinhalt { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Wärmeübertragerfläche", "m²", false)]
        public double? Wärmeübertragerfläche { get; set; }
    }
}

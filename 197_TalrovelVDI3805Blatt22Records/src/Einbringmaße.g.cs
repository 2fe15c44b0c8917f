#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (siehe Bild 4); 4 = Installationsmaße")]
		public int? ArtDerMaße { get; set; }
        [Category("Satzdaten")]
		public double? Länge { get; set; }
        [Category("Satzdaten")]
		public double? Breite { get; set; }
        [Category("Satzdaten")]
		public double? Höhe { get; set; }
        [Category("Satzdaten")]
		public double? Masse { get; set; }
        [Category("Satzdaten")]
		public string Beschreibung { get; set; }

	}
}

/*
 * Adds radiator data to the heating-surface base record: a window ID, a mass-flow share, catalogue
 * identifiers, the dimensions and section count, and valve identifiers. Load reads these from a
 * binary stream after the base record.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	public class DHCIObjHeizkoerper : DHCIObjHeizflaechenBasisDaten, IDHCIObjHeizkoerper
	{
		public string IDAussenfenster { get; set; }
		public double Massenstromanteil { get; set; }
		public string BDHHersteller { get; set; }
		public string BDHProdukt { get; set; }
		public string BDHArtikelnummer { get; set; }
		public int Hoehe { get; set; }
		public int Laenge { get; set; }
		public int Tiefe { get; set; }
		public int Gliederanzahl { get; set; }
		public string VentilManufacturer { get; set; }
		public string VentilRefDate { get; set; }
		public string VentilTgaNummer { get; set; }

		public override void Store(System.IO.BinaryWriter bw)
		{
			base.Store(bw);
		}

		public override void Load(System.IO.BinaryReader br)
		{
			// The base record is read first, then twelve values in fixed order. Strings and Int32
			// or Double reads must line up exactly with the writer, or every following field is
			// misread.
			base.Load(br);
			this.IDAussenfenster = br.ReadString();
			this.Massenstromanteil = br.ReadDouble();
			this.BDHHersteller = br.ReadString();
			this.BDHProdukt = br.ReadString();
			this.BDHArtikelnummer = br.ReadString();
			this.Hoehe = br.ReadInt32();
			this.Laenge = br.ReadInt32();
			this.Tiefe = br.ReadInt32();
			this.Gliederanzahl = br.ReadInt32();
			this.VentilManufacturer = br.ReadString();
			this.VentilRefDate = br.ReadString();
			this.VentilTgaNummer = br.ReadString();
		}
	}
}

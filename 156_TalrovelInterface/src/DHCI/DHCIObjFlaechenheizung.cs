/*
 * Adds floor-heating circuit data to the heating-surface base record: circuit and connection
 * lengths, pipe type, nominal sizes, laying patterns, spacing and zone dimensions. Load fills
 * these from a binary stream after the base record.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	public class DHCIObjFlaechenheizung : DHCIObjHeizflaechenBasisDaten, IDHCIObjFlaechenheizung
	{
		public double HeizkreisLaenge { get; set; }
		public int Rohrart { get; set; }
		public int FlaechenheizungsDN { get; set; }
		public bool FlaechenheizungsDNVirtuell { get; set; }
		public int VerlegeartAufenthaltszone { get; set; }
		public double FlaecheAufenthaltszone { get; set; }
		public int TeilungAufenthaltszone { get; set; }
		public double LaengeRandzone { get; set; }
		public int VerlegeartRandzone { get; set; }
		public double BreiteRandzone { get; set; }
		public int TeilungRandzone { get; set; }
		public double Anbindelaenge { get; set; }
		public double InnenDurchmesser { get; set; }

		public override void Store(System.IO.BinaryWriter bw)
		{
			base.Store(bw);
		}

		public override void Load(System.IO.BinaryReader br)
		{
			// The base record must be read first, because these thirteen values follow it in the
			// stream. Each read must match the type that was written, whether Int32, Double or
			// Boolean, or every later field shifts.
			base.Load(br);
			HeizkreisLaenge = br.ReadDouble();
			Rohrart = br.ReadInt32();
			FlaechenheizungsDN = br.ReadInt32();
			FlaechenheizungsDNVirtuell = br.ReadBoolean();
			VerlegeartAufenthaltszone = br.ReadInt32();
			FlaecheAufenthaltszone = br.ReadDouble();
			TeilungAufenthaltszone = br.ReadInt32();
			LaengeRandzone = br.ReadDouble();
			VerlegeartRandzone = br.ReadInt32();
			BreiteRandzone = br.ReadDouble();
			TeilungRandzone = br.ReadInt32();
			Anbindelaenge = br.ReadDouble();
			InnenDurchmesser = br.ReadDouble();
		}
	}
}

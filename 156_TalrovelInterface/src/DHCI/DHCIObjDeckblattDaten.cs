/*
 * Holds cover-sheet text fields: a date, an editor, the client's company, address and contact
 * numbers, the property's location and parcel data, a remark, a project name and a clerk. Store
 * turns them into a fixed sequence of length-prefixed strings through a BinaryWriter.
 */
namespace Talrovel.Interface.DHCI
{
	public class DHCIObjDeckblattDaten: DHCIObj, IDHCIObjDeckblattDaten
	{
		public string Datum { get; set; }
		public string Bearbeiter { get; set; }
		public string BauherrUnternehmen1 { get; set; }
		public string BauherrUnternehmen2 { get; set; }
		public string BauherrStraße { get; set; }
		public string BauherrPostleitzahl { get; set; }
		public string BauherrOrt { get; set; }
		public string BauherrSachbearbeiter { get; set; }
		public string BauherrTelefon { get; set; }
		public string BauherrTelefax { get; set; }
		public string LiegenschaftLand { get; set; }
		public string LiegenschaftStraße { get; set; }
		public string LiegenschaftPostleitzahl { get; set; }
		public string LiegenschaftOrt { get; set; }
		public string LiegenschaftGemarkung { get; set; }
		public string LiegenschaftFlurstueckNummer { get; set; }
		public string Bemerkung { get; set; }
		public string ProjektBezeichnung { get; set; }
		public string Sachbearbeiter { get; set; }

		/// <summary>
		/// Writes all nineteen properties in declaration order, each as a length-prefixed string. A
		/// null property is written as an empty string, because BinaryWriter.Write throws on a null
		/// string. As a result a reader cannot tell null from empty, and it must read exactly
		/// nineteen strings in this order.
		/// </summary>
		public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(this.Datum ?? "");
			bw.Write(this.Bearbeiter ?? "");
			bw.Write(this.BauherrUnternehmen1 ?? "");
			bw.Write(this.BauherrUnternehmen2 ?? "");
			bw.Write(this.BauherrStraße ?? "");
			bw.Write(this.BauherrPostleitzahl ?? "");
			bw.Write(this.BauherrOrt ?? "");
			bw.Write(this.BauherrSachbearbeiter ?? "");
			bw.Write(this.BauherrTelefon ?? "");
			bw.Write(this.BauherrTelefax ?? "");
			bw.Write(this.LiegenschaftLand ?? "");
			bw.Write(this.LiegenschaftStraße ?? "");
			bw.Write(this.LiegenschaftPostleitzahl ?? "");
			bw.Write(this.LiegenschaftOrt ?? "");
			bw.Write(this.LiegenschaftGemarkung ?? "");
			bw.Write(this.LiegenschaftFlurstueckNummer ?? "");
			bw.Write(this.Bemerkung ?? "");
			bw.Write(this.ProjektBezeichnung ?? "");
			bw.Write(this.Sachbearbeiter ?? "");
		}

		public override void Load(System.IO.BinaryReader br)
		{
		}
	}
}

using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	/// <summary>
	/// The shared data of a heating surface, used by both radiators and underfloor heating
	/// circuits.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	public class DHCIObjHeizflaechenBasisDaten : DHCIObj3D, IDHCIObjHeizflaechenBasisDaten
	{
		/// <summary>
		/// Raum-Heizfläche-ID-Liste des Bemessungsergebnisses in der Form "<Heizfl.1ID>|..|..|<Heizfl.nID>" bzw. bei mehreren Bemessungen "<Bemessung1ID>;<Heizfl.1ID>|..|..|<Heizfl.nID>::..|<Bemessungm ID>;<Heizfl.1ID>|..|..|<Heizfl.nID>"
		/// </summary>
		private string _ids;
		/// <summary>
		/// Einheit, Aufenthaltsraum
		/// </summary>
		public string Einheit { get; set; }
		/// <summary>
		/// Etagennummer
		/// </summary>
		public int Etage { get; set; }
		/// <summary>
		/// Raumnummer
		/// </summary>
		public string RaumNummer { get; set; }
		/// <summary>
		/// Raumbezeichnung
		/// </summary>
		public string RaumBezeichnung { get; set; }
		/// <summary>
		/// Index in der Liste HeizflaechenList, wobei mit den allererstmals erstellten Heizflächen, aber ohne die bei Neuerstellung allenfalls gelöschten aufgebaut wird
		/// </summary>
		public int HeizflaechenIndex { get; set; }
		/// <summary>
		/// Dokumenten-ID, d.h. ident mit IDHLDocument.DocID, in dem die Heizfläche definiert ist
		/// </summary>
		public Guid HLDocumentId { get; set; }
		/// <summary>
		/// Dokumentenname, d.h. ident mit IDHLDocument.DocumentName, zur visualisierung im GUI
		/// </summary>
		public string HLDocumentName { get; set; }
		/// <summary>
		/// Heizflächen-ID und Energieträger-ID-Liste in der Form "<Heizfl.1ID>;<ENT1ID>|..|..|<Heizfl.nID>;<ENTnID>"
		/// </summary>
		public string Ids
		{
			// Rebuilds the full list from the stored form. Entries without a document id get
			// HLDocumentId as their prefix.
			get
			{
				// An empty store gives an empty result without splitting.
				if (string.IsNullOrEmpty(_ids))
					return string.Empty;

				string result_ids = string.Empty;
				string[] sids = _ids.Split('|');

				foreach (string sid in sids)
				{
					string[] sids_element = sid.Split(';');

					// An entry with no ';' has no ENT id and is dropped below.
					string sid_guid = (sids_element.Length < 1) ? "" : sids_element[0];
					string sid_entid = (sids_element.Length < 2) ? "" : sids_element[1];

					// Only entries with a non-empty ENT id are returned, so malformed or partial
					// entries are silently removed.
					if (!string.IsNullOrEmpty(sid_entid))
					{
						if (sid_guid == "")
							sid_guid = Convert.ToString(HLDocumentId);

						string sid_entry = sid_guid + ";" + sid_entid;

						// Joins the entries with '|' and puts no leading separator before the
						// first one.
						result_ids = (result_ids == string.Empty) ? sid_entry : string.Join("|", new string[] { result_ids, sid_entry });
					}
				}
				return result_ids;
			}
			// Stores the list compactly. A heating surface id equal to this object's HLDocumentId
			// is stored as empty and restored by the getter. Example: with HLDocumentId G, the
			// value "G;E1|X;E2|;" is stored as ";E1|X;E2" and read back as "G;E1|X;E2".
			set
			{
				// Any previous content is discarded, even when the new value is empty.
				_ids = string.Empty;

				if (value == string.Empty)
					return;

				string[] sids = value.Split('|');

				foreach (string sid in sids)
				{
					string[] sids_element = sid.Split(';');

					string sid_guid = (sids_element.Length < 1) ? "" : sids_element[0];
					string sid_entid = (sids_element.Length < 2) ? "" : sids_element[1];

					// This compares against HLDocumentId at the moment of setting, so HLDocumentId
					// should be assigned before Ids. Otherwise the prefix is kept in full.
					if (sid_guid == Convert.ToString(HLDocumentId))
						sid_guid = "";

					// Entries without an ENT id are dropped, the same as in the getter.
					if (!string.IsNullOrEmpty(sid_entid))
					{
						string sid_entry = sid_guid + ";" + sid_entid;
						// The first kept entry is stored without a leading '|'.
						_ids = (_ids == string.Empty) ? sid_entry : string.Join("|", new string[] { _ids, sid_entry });
					}
				}
			}
		}
		/// <summary>
		/// Entwurfsbeschreibung
		/// </summary>
		public string Beschreibung { get; set; }
		/// <summary>
		/// Typ der Heizfläche
		/// </summary>
		public int HeizflaechenTyp { get; set; }
		/// <summary>
		/// ID des zugeordneten Planungsraums
		/// </summary>
		public string RoomId { get; set; }
		/// <summary>
		/// Name des Verteilerkreises, falls zugeordnet
		/// </summary>
		public string Verteiler { get; set; }
		/// <summary>
		/// Anschlussnennweite
		/// </summary>
		public int AnschlussDN { get; set; }
		/// <summary>
		/// Einzelwiderstandsbeiwert in der Anschlussleitung
		/// </summary>
		public double Zeta { get; set; }
		/// <summary>
		/// Ergebnis: Druckverlust in der Heizfläche bei Nennbedingungen
		/// </summary>
		public double Druckverlust { get; set; }
		/// <summary>
		/// Ergebnis: Wärmeleistung bei Nennbedingungen
		/// </summary>
		public double Leistung { get; set; }
		/// <summary>
		/// Ergebnis: Wärmeleistung bei reduzierten Bedingungen
		/// </summary>
		public double ReduzierteLeistung { get; set; }
		/// <summary>
		/// Ergebnis: Massenstrom
		/// </summary>
		public double Massenstrom { get; set; }
		/// <summary>
		/// Ergebnis: Vorlauftemperatur
		/// </summary>
		public double Vorlauftemperatur { get; set; }
		/// <summary>
		/// Ergebnis: Spreizung
		/// </summary>
		public double Spreizung { get; set; }
		/// <summary>
		/// Ergebnis: Wasserinhalt 
		/// </summary>
		public double Wasserinhalt { get; set; }
		/// <summary>
		/// zeichnerischer Typ der Heizfläche
		/// </summary>
		public string GraphischerTyp { get; set; }

	    public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(this.Einheit);
			bw.Write(this.Etage);
			bw.Write(this.RaumNummer);
			bw.Write(this.RaumBezeichnung);
			bw.Write(this.HeizflaechenIndex);
			// The compact internal form is written, not the expanded Ids value.
			bw.Write(this._ids ?? string.Empty);
			bw.Write(this.Beschreibung);
			bw.Write(this.HeizflaechenTyp);
			bw.Write(this.RoomId);
		}

		/// <summary>
		/// Reads the base record first, then the fields in a fixed order. The results start at
		/// Druckverlust and run through Wasserinhalt.
		/// </summary>
		public override void Load(System.IO.BinaryReader br)
		{
			base.Load(br);
			this.Einheit = br.ReadString();
			this.Etage = br.ReadInt32();
			this.RaumNummer = br.ReadString();
			this.RaumBezeichnung = br.ReadString();
			this.HeizflaechenIndex = br.ReadInt32();
			// The raw stored form is restored directly, bypassing the Ids setter and its prefix
			// stripping.
			this._ids = br.ReadString();
			this.Beschreibung = br.ReadString();
			this.HeizflaechenTyp = br.ReadInt32();
			this.RoomId = br.ReadString();
			this.Verteiler = br.ReadString();
			this.AnschlussDN = br.ReadInt32();
			this.Zeta = br.ReadDouble();
			this.Druckverlust = br.ReadDouble();
			this.Leistung = br.ReadDouble();
			this.ReduzierteLeistung = br.ReadDouble();
			this.Massenstrom = br.ReadDouble();
			this.Vorlauftemperatur = br.ReadDouble();
			this.Spreizung = br.ReadDouble();
			this.Wasserinhalt = br.ReadDouble();
			this.GraphischerTyp = br.ReadString();
		}
	}
}

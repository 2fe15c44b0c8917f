/*
 * Presents one Blatt 35 product element record as an IRückstauVerschluss. The product name and
 * description come from the parent record, and the drive and control data come from the one
 * matching AntriebeUndRegelung sub-record. Nennweite, Fäkalienhaltig and AnzahlKlappen come from
 * an extension entry that the constructor looks up by article number. The inlet and outlet
 * connection adapters are built on first access, cached, and handed to the base class through
 * GetGeometrieAnschlussDaten.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.KlappenBlendenVolumenstromregler;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt35.Records;
using Talrovel.VDIErweiterungen.Model.Blatt35;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt35
{
	public class RückstauverschlussAdapter : ProduktAdapter<Produktelementdaten>, IRückstauVerschluss
	{
		private readonly RückstauverschlussErweiterung _rückstauverschlussErweiterung;
		private IGeometrieAnschlussDaten _eingang;
		private IGeometrieAnschlussDaten _ausgang;

		public RückstauverschlussAdapter(
			DatanormLink datanormLink,
			Produktelementdaten produktelementdaten,
			Blatt35ErweiterungsDaten blatt35ErweiterungsDaten) : base(datanormLink, produktelementdaten)
		{
			// SingleOrDefault gives null when the record has no AntriebeUndRegelung sub-record and
			// throws when it has more than one.
			AntriebeUndRegelungDaten = Bauteildaten.SubRecords
				.OfType<AntriebeUndRegelung>()
				.SingleOrDefault();

			// The match is by DatanormLink.ArtikelId, with null when nothing matches and an
			// exception on duplicate article numbers. The three extension-backed properties below
			// dereference this field, so they need a match.
			_rückstauverschlussErweiterung = blatt35ErweiterungsDaten.RückstauverschlussErweiterungen
				.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId);
		}

		public override string Produktname => Bauteildaten.ParentRecord.Produktbezeichnung;

		public override string Beschreibung => Produktname;

		public override ProductCategory ProductCategory => ProductCategory.DampersBlindsAndVolumeFlowControlUnits;

		/// <summary>
		/// Built once from the first connection whose Anschlussfunktion is "E" and reused after
		/// that. First throws if there is no such connection.
		/// </summary>
		public IGeometrieAnschlussDaten Eingang => _eingang ??=
			new GeometrieAnschlussDatenAdapter(
				GetAnschlüsse().First(a => a.Anschlussfunktion == "E"));

		/// <summary>
		/// Same pattern as Eingang, but for the connection marked "A".
		/// </summary>
		public IGeometrieAnschlussDaten Ausgang => _ausgang ??=
			new GeometrieAnschlussDatenAdapter(
				GetAnschlüsse().First(a => a.Anschlussfunktion == "A"));

		/// <summary>
		/// The order is inlet, then outlet. Calling this forces both lazy connection lookups.
		/// </summary>
		protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
			=> new[] { Eingang, Ausgang };

		public AntriebeUndRegelung AntriebeUndRegelungDaten { get; }
		public int Nennweite => _rückstauverschlussErweiterung.Nennweite;

		public bool Fäkalienhaltig => _rückstauverschlussErweiterung.Fäkalienhaltig;

		public int AnzahlKlappen => _rückstauverschlussErweiterung.AnzahlKlappen;
	}
}

/*
 * Presents one Blatt 38 product element record as an IDachablauf. Values are read on each access
 * from three sources: the single Ablaufdaten sub-record chosen in the constructor, the record's
 * own Bauteildaten, and the variant indices of TgaNummer. Raw nullable numbers become nullable
 * domain values: millimetre numbers become Länge, flags compared with 1 become bool, and integer
 * codes are cast to enums. The single connection and the discharge curve are built on first use
 * and then cached.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt38.Records;
using AblaufTyp = Talrovel.Material.TechnicalData.Dachabläufe.AblaufTyp;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt38
{
	public class DachAblaufAdapter : ProduktAdapter<Produktelementdaten>, IDachablauf
	{
		/// <summary>
		/// Cached connection adapter, filled on the first read of Anschluss.
		/// </summary>
		private IGeometrieAnschlussDaten _anschluss;

		/// <summary>
		/// Cached discharge curve, filled once by CreateAblaufLeitung.
		/// </summary>
		private DatenReihe<Länge, Volumenstrom> _ablaufLeistung;

		public DachAblaufAdapter(DatanormLink datanormLink, Produktelementdaten produktelementdaten) :
			base(datanormLink, produktelementdaten)
		{
			// The result is null when there is no Ablaufdaten sub-record, and the call throws when
			// there are several. Most properties in the Properties region dereference it, so a
			// record without it fails on access rather than here.
			Ablaufdaten = Bauteildaten.SubRecords
				.OfType<Ablaufdaten>()
				.SingleOrDefault();
		}

		public override string Produktname => Bauteildaten.ParentRecord
			.Produktbezeichnung;

		public override string Beschreibung => Produktname;

		public override ProductCategory ProductCategory => ProductCategory.FloorDrainAndRoofDrainage;

		/// <summary>
		/// Always uses connection index 0, the only connection this product reports.
		/// </summary>
		public IGeometrieAnschlussDaten Anschluss => _anschluss ??=
			new GeometrieAnschlussDatenAdapter(GetAnschlussDaten(0));


		protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
			=> new[] { Anschluss };

		#region Properties

		public string Nennweitensystem => Ablaufdaten.Nennweitensystem;

		public string Nennmaß => Ablaufdaten.Nennmaß;

		public string Nenndrucksystem => Ablaufdaten.Nenndrucksystem;
		public string Nenndruck => Ablaufdaten.Nenndruck;

		/// <summary>
		/// A missing value stays null instead of becoming zero. A stored 110 becomes
		/// Länge.FromMilliMeter(110).
		/// </summary>
		public Länge? Einbaubreite => Ablaufdaten.Einbaubreite is null
			? (Länge?)null
			: Länge.FromMilliMeter(Ablaufdaten.Einbaubreite.Value);

		public Länge? Einbautiefe => Ablaufdaten.Einbautiefe is null
			? (Länge?)null
			: Länge.FromMilliMeter(Ablaufdaten.Einbautiefe.Value);

		public Länge? Einbauhöhe => Ablaufdaten.Einbauhöhe is null
			? (Länge?)null
			: Länge.FromMilliMeter(Ablaufdaten.Einbauhöhe.Value);

		public Länge? Sperrwasserhöhe => Ablaufdaten.Sperrwasserhöhe is null
			? (Länge?)null
			: Länge.FromMilliMeter(Ablaufdaten.Sperrwasserhöhe.Value);

		/// <summary>
		/// Only a missing value gives null. A stored 1 gives true, and any other number, such as 0
		/// or 2, gives false.
		/// </summary>
		public bool? MitSchallentkopplung => Ablaufdaten.MitSchallentkopplung is null
			? null
			: Ablaufdaten.MitSchallentkopplung == 1;

		public bool? BlätterKiesfang => Ablaufdaten.Blätter is null
			? null
			: Ablaufdaten.Blätter == 1;

		public ZetaWert? ZetaWert => Ablaufdaten.Zeta is null
			? (ZetaWert?)null
			: new ZetaWert(Ablaufdaten.Zeta.Value);

		public DatenReihe<Länge, Volumenstrom> AblaufLeistung => _ablaufLeistung ??= CreateAblaufLeitung();

		/// <summary>
		/// The value comes from Index on the record three parent levels above Ablaufdaten. Index
		/// must be set, because .Value on a null Index throws InvalidOperationException.
		/// </summary>
		public AblaufAusführung Ausführung => (AblaufAusführung)Ablaufdaten
			.ParentRecord.ParentRecord.ParentRecord.Index!.Value;

		public Ablaufdaten Ablaufdaten { get; }

		/// <summary>
		/// Each TgaNummer variant index is cast straight to its enum, with no range check. A code
		/// outside the enum's members still yields a value rather than null, and only a missing
		/// index gives null.
		/// </summary>
		public AbflussStutzenAusführung? AbflussStutzenAusführung => TgaNummer.ProduktVarianteA_Index is null
			? null
			: (AbflussStutzenAusführung)TgaNummer.ProduktVarianteA_Index.Value;

		public Entwässerungsart? Entwässerungsart => TgaNummer.VariantenArtA1_Index is null
			? null
			: (Entwässerungsart)TgaNummer.VariantenArtA1_Index.Value;

		public TypDesAblaufs? TypDesAblaufs => TgaNummer.ProduktVarianteB_Index is null
			? null
			: (TypDesAblaufs)TgaNummer.ProduktVarianteB_Index.Value;

		public Wärmedämmung? Wärmedämmung => TgaNummer.VariantenArtB1_Index is null
			? null
			: (Wärmedämmung)TgaNummer.VariantenArtB1_Index.Value;

		public Begleitheizung? Begleitheizung => TgaNummer.VariantenArtB2_Index is null
			? null
			: (Begleitheizung)TgaNummer.VariantenArtB2_Index.Value;

		public WerkstoffAblaufKörper? WerkstoffAblaufKörper => TgaNummer.ProduktVarianteC_Index is null
			? null
			: (WerkstoffAblaufKörper)TgaNummer.ProduktVarianteC_Index.Value;

		public Oberfläche? Oberfläche => TgaNummer.VariantenArtC1_Index is null
			? null
			: (Oberfläche)TgaNummer.VariantenArtC1_Index.Value;

		public GeruchsVerschluss? GeruchsVerschluss => TgaNummer.VariantenArtD1_Index is null
			? null
			: (GeruchsVerschluss)TgaNummer.VariantenArtD1_Index.Value;

		/// <summary>
		/// The mapping is 1 to "A" and 2 to "B". A missing value or any other number, such as 3,
		/// gives null.
		/// </summary>
		public string TemperaturKlasse => Bauteildaten.Temparturklasse is null
			? null
			: Bauteildaten.Temparturklasse == 1
				? "A"
				: Bauteildaten.Temparturklasse == 2
					? "B"
					: null;

		public bool? KomplettArtikel => Bauteildaten.Komplettartikel is null
			? null
			: Bauteildaten.Komplettartikel == 1;

		public bool? PotentialAusgleichVorhanden => Bauteildaten.PotenzialAusgleich is null
			? null
			: Bauteildaten.PotenzialAusgleich == 1;

		public bool? ElektrischerAnschluss => Bauteildaten.ElektrischerAnschluss is null
			? null
			: Bauteildaten.ElektrischerAnschluss == 1;

		/// <summary>
		/// Passed through as a raw double with no unit conversion, as are the minimum and maximum
		/// voltages below.
		/// </summary>
		public double? NennBetriebsSpannung => Bauteildaten.NennBetriebsspannung;

		public ArtDerNennBetriebsSpannung? ArtDerNennBetriebsSpannung => Bauteildaten.ArtDerNennBetriebsspannung is null
			? null
			: (ArtDerNennBetriebsSpannung)Bauteildaten.ArtDerNennBetriebsspannung.Value;

		/// <summary>
		/// Read from Bauteildaten.Min without conversion.
		/// </summary>
		public double? MinimaleBetriebsSpannung => Bauteildaten.Min;

		/// <summary>
		/// Read from Bauteildaten.Max without conversion.
		/// </summary>
		public double? MaximaleBetriebsSpannung => Bauteildaten.Max;

		public Nennfrequenz? NennFrequenz => Bauteildaten.Nennfrequenz is null
			? null
			: (Nennfrequenz)Bauteildaten.Nennfrequenz.Value;

		public string SchutzartElektrisch => Bauteildaten.SchutzartElektrisch;

		/// <summary>
		/// Follows the same flag rule: null stays null, 1 gives true and anything else gives false.
		/// </summary>
		public bool? AnschlussGltGa => Bauteildaten.AnschlussAnGlt is null
			? null
			: Bauteildaten.AnschlussAnGlt == 1;

		public bool? FeuerwiderstandsKlasseNachrüstbar => Bauteildaten.FeuerwiderstandsklasseNachrüstbar is null
			? null
			: Bauteildaten.FeuerwiderstandsklasseNachrüstbar == 1;

		public Feuerwiderstandsklasse? FeuerwiderstandsKlasse => Bauteildaten.Feuerwiderstandsklasse is null
			? null
			: (Feuerwiderstandsklasse)Bauteildaten.Feuerwiderstandsklasse.Value;

		public BelastungsklasseAbläufeAbdeckungenAufsätze? BelastungsKlasseAblaufAbdeckungAufsatz =>
			Bauteildaten.BelastungsklasseAbläufe is null
				? null
				: (BelastungsklasseAbläufeAbdeckungenAufsätze)Bauteildaten.BelastungsklasseAbläufe.Value;

		public BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen? BelastungsKlasseEntwässerungsrinnenFürVerkehsflächen =>
			Bauteildaten.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen is null
				? null
				: (BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen)Bauteildaten
					.BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen.Value;

		/// <summary>
		/// AblaufTyp here is the Dachabläufe enum chosen by the using alias. The null check lets
		/// the cast unwrap Typ safely.
		/// </summary>
		public AblaufTyp? AblaufTyp => Ablaufdaten.Typ is null
		? null
		: (AblaufTyp)Ablaufdaten.Typ;

		#endregion

		/// <summary>
		/// Turns each Ablaufleistung sub-record, in sub-record order, into a pair of water-level
		/// difference and flow. For example, 30 and 4.5 become (30 mm, 4.5 l/s). Both fields must
		/// be set because .Value is read. With no sub-records, the sequence passed on is empty.
		/// </summary>
		private DatenReihe<Länge, Volumenstrom> CreateAblaufLeitung()
		{
			var werteZumZeichnen = Ablaufdaten.SubRecords
				.OfType<Ablaufleistung>()
				.Select(a => new WertePaar<Länge, Volumenstrom>(
					Länge.FromMilliMeter(a.Wasserspiegeldifferenz.Value),
					Volumenstrom.FromLtrProSek(a.AblaufLeistung.Value)))
				;

			// The constructor receives the deferred Select sequence, not a materialised list.
			DatenReihe<Länge, Volumenstrom> datenReihe = new(werteZumZeichnen);

			return datenReihe;
		}
	}
}

/*
 * Abstract view model that shows one drinking-water draw-off flow path in a result table. It reads
 * pressures, pressure losses, heights, volumes and the consumer from the path, which it casts to
 * IEntnahmeFließweg. Most values are computed on first read and kept in a private field, so later
 * reads return the stored value; a result that comes back null is computed again on the next read.
 * Rows for appliances, flow splitters and backflow preventers come from each segment's operation
 * case for the pressure-loss calculation, and they feed both a table and tooltips. The material
 * repository supplies product images, article texts and component descriptions, and the tooltip
 * texts come from resources.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Material.Articles.Contract;
using Talrovel.Ui.Wpf.Graphics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;

public abstract class EntnahmeFließwegViewModel : TrinkwasserFließwegViewModel
{
	/// <summary>
	/// Most of these nullable fields hold the value of one property after its first non-null
	/// result, because each getter assigns through ??= or an explicit null check.
	/// </summary>
	private IEnumerable<TeilstreckenBauteilErgebnisZeile>? _apparatErgebnisZeilen;
	/// <summary>
	/// The material repository is used for product images, article lookups and component
	/// descriptions in the appliance rows.
	/// </summary>
	private readonly IMaterialRepository _materialRepository;
	private IEnumerable<TeilstreckenBauteilErgebnisZeile>? _strömungsteilerErgebnisZeilen;
	private IEnumerable<TeilstreckenBauteilErgebnisZeile>? _rückflussverhindererErgebnisZeilen;
	private Bitmap? _mediumImage;
	private DruckVerlust? _druckverlustAusGeodätischemHöhenunterschied;
	private BitmapImage? _produktbild;
	private Druck? _fließdruck;
	private DruckVerlust? _apparateDruckverlusteOhneHausWasserzähler;
	private Länge? _geodätischeHöhe;
	private Druck? _mindestVersorgungsdruck;
	private Druck? _mindestfließdruckEntnahmearmatur;
	private Volumen? _nichtZirkulierendesPwcPwhVolumen;
	private string? _nutzungsEinheit;
	private Druck? _ruhedruck;
	private DruckVerlust? _summeDruckverlustAusRohrreibungUndEinzelwiderständen;
	private DruckVerlust? _summeDruckverlustAusRohrreibung;
	private DruckVerlust? _summeDruckverlustAusEinzelwiderständenMitZetawert;
	private DruckVerlust? _summeDruckverlustAusRückflussverhinderernUndKfrVentilenPwhc;
	private DruckVerlust? _summeDruckverlustAusStrömungsteilern;
	private Druck? _verfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken;
	private DruckVerlust? _verfügbarerDruckVerlustProMeter;

	private DruckVerlust? _druckverlustImHauswasserzähler;

	private DruckVerlust? _druckverlustInDerHausanschlussleitung;

	private Druck? _mindestdruckNachDemHauswasserzähler;

	private IEinzelVerbraucher? _verbraucher;
	/// <summary>
	/// Declared as bool? so that null means "not yet computed"; once assigned, the value is never
	/// recomputed.
	/// </summary>
	private bool? _istPwcPwhFließwegMitEchtemVerbraucher;

	/// <summary>
	/// The segments of the given path are passed to the base class. The path must also be an
	/// IEntnahmeFließweg, because the Fließweg property casts it on every read.
	/// </summary>
	protected EntnahmeFließwegViewModel(IFluidFließweg fließweg, IMaterialRepository materialRepository, IRaumRepository raumRepository) : base(
		fließweg, fließweg.Teilstrecken,raumRepository)
	{
		_materialRepository = materialRepository;
	}

	/// <summary>
	/// The main component of the draw-off consumer is the reference component the base class uses.
	/// </summary>
	protected override IRohrnetzBauteil GetOksReferenzBauteil() => Verbraucher.HauptBauteil;

	/// <summary>
	/// A direct cast, so a path that is not an IEntnahmeFließweg throws InvalidCastException on the
	/// first access.
	/// </summary>
	public IEntnahmeFließweg Fließweg => (IEntnahmeFließweg)base.Fließweg;

	public override DruckVerlust? DruckverlustAusGeodätischemHöhenunterschied =>
		_druckverlustAusGeodätischemHöhenunterschied ??= Fließweg.GetGeodätischenDruckverlust();

	/// <summary>
	/// Converts Ausstoßzeit to seconds, and stays null when the path is not a PWC/PWH draw-off
	/// path.
	/// </summary>
	public double? AusstoßzeitInSec => Ausstoßzeit?.TotalSeconds;
	public Volumenstrom? ZapfVolumenstrom => FließwegAlsIPwcPwhEntnahmeFließweg?.ZapfVolumenstrom;

	public string? AusstoßzeitBerechnungsArt =>
		EnumTranslator.GetDisplayValue(FließwegAlsIPwcPwhEntnahmeFließweg?.AusstoßzeitBerechnungsArt);

	/// <summary>
	/// Enumerates the deferred appliance query, so each read runs the pressure-loss calculation at
	/// least up to the first appliance row.
	/// </summary>
	public bool HatApparate => ApparatErgebnisZeilen.Any();

	[Browsable(false)]
	public BitmapImage? Produktbild
	{
		get
		{
			// Without a designed article there is nothing to look up, so null is returned and
			// nothing is stored.
			if (Verbraucher.HauptBauteil.AusgelegterArtikel == null) return null;
			// Only a non-null image is stored, so when TryGetImage finds nothing it is asked again
			// on the next read.
			return _produktbild ??= _materialRepository.TryGetImage(Verbraucher.HauptBauteil.AusgelegterArtikel.ToArticleLink());
		}
	}

	public override Druck? Fließdruck
	{
		get
		{
			if (_fließdruck != null) return _fließdruck;
			// A null result leaves the field empty, so the path is asked again on the next read.
			_fließdruck = Fließweg.GetFließdruck();
			// A negative flow pressure is clamped to zero before it is stored, so the table never
			// shows a value below zero.
			if (_fließdruck < Druck.Zero)
			{
				_fließdruck = Druck.Zero;
			}
			return _fließdruck;
		}
	}

	public Bitmap MediumImage
	{
		get
		{
			if (_mediumImage != null) return _mediumImage;

			// Only PWH and PWC get an image; for other media the field stays null and the
			// resource lookup is retried on every read, although the property is declared
			// non-nullable.
			switch (Fließweg.Medium)
			{
				case Medium.PWH:
					_mediumImage = ImageHelper.CreateBitmapFromEmbeddedResource(this, "PWH");
					break;
				case Medium.PWC:
					_mediumImage = ImageHelper.CreateBitmapFromEmbeddedResource(this, "PWC");
					break;
			}
			return _mediumImage;
		}
	}

	public IEnumerable<TeilstreckenBauteilErgebnisZeile> ApparateDruckverlusteOhneHausWasserzählerTabelle
	{
		get
		{
			// Materializing once means the deferred query and its calculations run a single time
			// for this read.
			var teilstreckenDatenDesBetriebsFalls = ApparatErgebnisZeilen.ToArray();
			if (teilstreckenDatenDesBetriebsFalls.Any())
			{
				return teilstreckenDatenDesBetriebsFalls;
			}

			// When there are no appliances, a single empty row is returned, so the bound table
			// still shows one line instead of nothing.
			return new[] { new TeilstreckenBauteilErgebnisZeile() };
		}
	}

	public DruckVerlust? ApparateDruckverlusteOhneHausWasserzähler
	{
		get
		{
			if (_apparateDruckverlusteOhneHausWasserzähler != null)
			{
				return _apparateDruckverlusteOhneHausWasserzähler;
			}

			_apparateDruckverlusteOhneHausWasserzähler = this.GetApparateDruckverlustOhneHausanschlussZählerOderLeitung();
			return _apparateDruckverlusteOhneHausWasserzähler;
		}
	}

	/// <summary>
	/// Unlike the table property, this returns an empty sequence when there are no appliances, so
	/// ShowToolTipFürApparateDruckverlust becomes false.
	/// </summary>
	public IEnumerable<TeilstreckenBauteilErgebnisZeile> ToolTipFürApparateDruckverlust
	{
		get
		{
			var teilstreckenDatenDesBetriebsFalls = ApparatErgebnisZeilen.ToArray();
			if (teilstreckenDatenDesBetriebsFalls.Any())
			{
				return teilstreckenDatenDesBetriebsFalls;
			}

			return Enumerable.Empty<TeilstreckenBauteilErgebnisZeile>();
		}
	}

	public bool ShowToolTipFürApparateDruckverlust => ToolTipFürApparateDruckverlust.Any();

	public IEnumerable<TeilstreckenBauteilErgebnisZeile> ToolTipFürStrömungsteilerDruckverlust
	{
		get
		{
			var result = StrömungsteilerErgebnisZeilen.ToArray();

			if (result.Any())
			{
				return result;
			}

			return Enumerable.Empty<TeilstreckenBauteilErgebnisZeile>();
		}
	}

	public bool ShowToolTipFürStrömungsteilerDruckverlust => ToolTipFürStrömungsteilerDruckverlust.Any();

	public IEnumerable<TeilstreckenBauteilErgebnisZeile> ToolTipFürRückflussverhindererDruckverlust
	{
		get
		{
			var result = RückflussverhindererErgebnisZeilen.ToArray();

			if (result.Any())
			{
				return result;
			}

			return Enumerable.Empty<TeilstreckenBauteilErgebnisZeile>();
		}
	}

	public bool ShowToolTipFürRückflussverhindererDruckverlust => ToolTipFürRückflussverhindererDruckverlust.Any();

	/// <summary>
	/// The field stores the LINQ query, not its results. Every enumeration runs the pressure-loss
	/// calculation again for each appliance.
	/// </summary>
	private IEnumerable<TeilstreckenBauteilErgebnisZeile> ApparatErgebnisZeilen
	{
		get
		{
			// Each segment is paired with its operation case, and every IApparateDruckverlust
			// built into that segment becomes one row. House connection meters and lines are left
			// out; they have their own properties. The volume flow of the operation case is read
			// with ! and .Value, so it must be set for every segment that holds an appliance.
			return _apparatErgebnisZeilen ??=
				Fließweg.Teilstrecken
					.Select(teilstrecke => new
					{
						teilstrecke,
						betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)
					})
					.SelectMany(a => a.teilstrecke.Einbauteile.OfType<IApparateDruckverlust>(), (a, apparat) => new
					{
						a,
						apparat
					})
					.Where(t => !t.apparat.IstHausanschlussZählerOderLeitung(t.a.teilstrecke))
					.Select(t => new TeilstreckenBauteilErgebnisZeile()
						{
							Druckverlust = t.apparat.BerechneDruckverlust(t.a.betriebsFall.BetriebsFall, t.a.betriebsFall.GetTrinkwasserDaten().Volumenstrom!.Value),
							Artikelbezeichnung = t.apparat.HauptBauteil.GetBauteilBeschreibung(_materialRepository),
							TeilstreckenNummer = t.a.teilstrecke.Merkmale.TeilstreckenNummer,
							BauteilKürzel = t.apparat.HauptBauteil.BauteilKürzel
						}
					);
		}
	}

	/// <summary>
	/// Builds one row per segment whose flow-splitter loss is greater than zero hPa. The rows only
	/// carry the loss and the tag "St-Te", with no article text or segment number.
	/// </summary>
	private IEnumerable<TeilstreckenBauteilErgebnisZeile> StrömungsteilerErgebnisZeilen
	{
		get
		{
			// The loss is read twice per segment: once in hPa for the filter and once as a
			// DruckVerlust for the row.
			return _strömungsteilerErgebnisZeilen ??=
				Fließweg.Teilstrecken
					.Select(teilstrecke => new
					{
						teilstrecke,
						betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)
					})
					.Select(a => new
					{
						a.teilstrecke,
						a.betriebsFall,
						druckVerlustAusStrömungsteilern = a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern.InHPa
					})
					.Where(a => a.druckVerlustAusStrömungsteilern > default(double))
					.Select(a => new TeilstreckenBauteilErgebnisZeile()
					{
						Druckverlust = a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern,
						BauteilKürzel = "St-Te"
					});
		}
	}

	/// <summary>
	/// Builds one row per segment with a backflow-preventer loss above zero, tagged "Rück". Like
	/// the splitter rows, they carry no article text or segment number.
	/// </summary>
	private IEnumerable<TeilstreckenBauteilErgebnisZeile> RückflussverhindererErgebnisZeilen
	{
		get
		{
			return _rückflussverhindererErgebnisZeilen ??= Fließweg.Teilstrecken
				.Select(teilstrecke => new {teilstrecke, betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke)})
				.Select(a => new {a, druckVerlustAusRückflussverhinderern = a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern})
				.Where(a => a.druckVerlustAusRückflussverhinderern > DruckVerlust.Zero)
				.Select(a => new TeilstreckenBauteilErgebnisZeile
				{
					Druckverlust = a.druckVerlustAusRückflussverhinderern,
					BauteilKürzel = "Rück"
				});
		}
	}

	public override Länge? GeodätischeHöhe => _geodätischeHöhe ??= Fließweg.GetGeodätischeHöhendifferenz();

	public override Druck? MindestVersorgungsdruck => _mindestVersorgungsdruck ??= Fließweg.GetMindestVersorgungsdruck();

	public override Druck? MindestfließdruckEntnahmearmatur => _mindestfließdruckEntnahmearmatur ??= Fließweg.GetMindestFließDruck();

	public Medium Medium => Fließweg.Medium;

	public override Volumen? NichtZirkulierendesPwcPwhVolumen
	{
		get
		{
			if (FließwegAlsIPwcPwhEntnahmeFließweg == null) return null;

			// The value is recomputed on every read and written to the field, so the field acts as
			// a store, not as a cache; a PWC path shows the PWC volume to flush, every
			// other medium shows NichtZirkulierendesVolumen.
			_nichtZirkulierendesPwcPwhVolumen = Fließweg.Medium == Medium.PWC
				? FließwegAlsIPwcPwhEntnahmeFließweg.ZuSpülendesPwcVolumen
				: NichtZirkulierendesVolumen;

			return _nichtZirkulierendesPwcPwhVolumen;
		}
	}

	public override string NutzungsEinheit
	{
		get
		{
			// After the first read the field is never null, so the consumer is asked for its
			// usage-unit ID only once.
			if (_nutzungsEinheit != null) return _nutzungsEinheit;

			var verbraucherNutzungseinheitId = Verbraucher.Merkmale.NutzungseinheitId;

			// A null or empty ID shows as "-" so the table cell is never blank.
			if (string.IsNullOrEmpty(verbraucherNutzungseinheitId))
			{
				_nutzungsEinheit = "-";
			}
			else
			{
				_nutzungsEinheit = verbraucherNutzungseinheitId;
			}

			return _nutzungsEinheit;
		}
	}

	public override Druck? Ruhedruck => _ruhedruck ??= Fließweg.GetRuhedruck();

	public override DruckVerlust? SummeDruckverlustAusRohrreibungUndEinzelwiderständen =>
		_summeDruckverlustAusRohrreibungUndEinzelwiderständen ??= Fließweg.GetTeilstreckenDruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert();

	/// <summary>
	/// Not stored: each read adds the three stored sums, and the backflow-preventer total is
	/// included as well.
	/// </summary>
	public DruckVerlust? SummeDruckverlustAusRohrreibungEinzelwiderständenUndStrömungsteilern =>
		SummeDruckverlustAusRohrreibungUndEinzelwiderständen + SummeDruckverlustAusStrömungsteilern +
		SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf;

	public override DruckVerlust? SummeDruckverlustAusRohrreibung =>
		_summeDruckverlustAusRohrreibung ??= Fließweg.GetTeilstreckenDruckVerlustAusRohrreibung();

	/// <summary>
	/// Adds up, per segment, the loss from individual resistances with a zeta value taken from that
	/// segment's operation case for the pressure-loss calculation.
	/// </summary>
	public override DruckVerlust? SummeDruckverlustAusEinzelwiderständenMitZetawert => 
		_summeDruckverlustAusEinzelwiderständenMitZetawert ??=
		Fließweg.Teilstrecken
		.Select(teilstrecke => new { teilstrecke, betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke) })
		.Select(a => a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert).Sum();

	/// <summary>
	/// Sums the backflow-preventer loss of each segment's operation case; despite the field name,
	/// nothing else is added here.
	/// </summary>
	public override DruckVerlust? SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf =>
		_summeDruckverlustAusRückflussverhinderernUndKfrVentilenPwhc ??=
		Fließweg.Teilstrecken
			.Select(teilstrecke => new { teilstrecke, betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke) })
			.Select(a => a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern).Sum();

	/// <summary>
	/// Sums the per-segment flow-splitter losses, including segments with a zero loss. That gives
	/// the same total as the rows in StrömungsteilerErgebnisZeilen, which skip those segments.
	/// </summary>
	public override DruckVerlust? SummeDruckverlustAusStrömungsteilern =>
		_summeDruckverlustAusStrömungsteilern ??=
		Fließweg.Teilstrecken
			.Select(teilstrecke => new { teilstrecke, betriebsFall = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke) })
			.Select(a => a.betriebsFall.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern).Sum();

	public override Druck? VerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken => 
		_verfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken ??= Fließweg.GetVerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken();

	public override DruckVerlust VerfügbarerDruckVerlustProMeter => _verfügbarerDruckVerlustProMeter ??=
		Fließweg.GetVerfügbarenDruckVerlustProMeter();


	/// <summary>
	/// Forwards to the appliance total that leaves out the house water meter and the house
	/// connection line.
	/// </summary>
	public override DruckVerlust? ApparateDruckverluste => ApparateDruckverlusteOhneHausWasserzähler;

	/// <summary>
	/// Shows the number of the path's pressure stage as text and is not stored.
	/// </summary>
	public override string DruckstufenId => BerechneDruckstufenNummer(Fließweg.Druckstufe);

	protected string BerechneDruckstufenNummer(IDruckstufe druckstufe) => druckstufe.Nummer.ToString();

	public override DruckVerlust? DruckverlustImHauswasserzähler =>
		_druckverlustImHauswasserzähler ??= Fließweg.GetDruckverlustHausanschlussZähler();

	public override DruckVerlust? DruckverlustInDerHausanschlussleitung =>
		_druckverlustInDerHausanschlussleitung ??= Fließweg.GetDruckverlustInDerHausanschlussleitung();

	public override Druck? MindestdruckNachDemHauswasserzähler => _mindestdruckNachDemHauswasserzähler ??=
		Fließweg.GetMindestdruckNachDemHauswasserzähler();

	/// <summary>
	/// Resolved once from the path and reused by every consumer-based property, such as the product
	/// image, the texts and ObjectId.
	/// </summary>
	public IEinzelVerbraucher Verbraucher => _verbraucher ??= Fließweg.GetVerbraucher();

	public string VerbraucherDescription
	{
		get
		{
			string verbraucherBeschreibung = Verbraucher.HauptBauteil.DisplayName;
			// An empty or whitespace-only display name falls back to a generic consumer text from
			// resources.
			if (!String.IsNullOrWhiteSpace(verbraucherBeschreibung)) return verbraucherBeschreibung;

			return Resources.EntnahmeFließwegViewModel_VerbraucherBeschreibung;
		}
	}

	public string ObjectId => Verbraucher.HauptBauteil.ObjectId;

	public string ToolTipMindestversorgungsdruck => Resources.EntnahmeFließwegViewModel_ToolTipMindestversorgungsdruck;

	public string ToolTipDruckverlustHausanschlussleitung => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustHausanschlussleitung;

	public string ToolTipDruckverlustImHauswasserzähler => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustImHauswasserzähler;

	public string ToolTipMindestdruckHinterHauswasserzähler => Resources.EntnahmeFließwegViewModel_ToolTipMindestdruckHinterHauswasserzähler;

	public string ToolTipDruckverlustAusGeodätischerHöhe => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusGeodätischerHöhe;

	public string ToolTipDruckverlustAusRückflussverhinderern => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusRückflussverhinderern;

	public string ToolTipMindestfließdruck => Resources.EntnahmeFließwegViewModel_ToolTipMindestfließdruck;

	public string ToolTipVerfügbareDruckdifferenz => Resources.EntnahmeFließwegViewModel_ToolTipVerfügbareDruckdifferenz;

	public string ToolTipLängeDesFließweges => Resources.EntnahmeFließwegViewModel_ToolTipLängeDesFließweges;

	public string ToolTipMittleresVerfügbaresDruckgefälle => Resources.EntnahmeFließwegViewModel_ToolTipMittleresVerfügbaresDruckgefälle;

	public string ToolTipDruckverlustAusRohrreibung => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusRohrreibung;

	public string ToolTipDruckverlustAusEinzelwiderständen => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusEinzelwiderständen;

	public string ToolTipDruckverlustAusStrömungsteilern => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusStrömungsteilern;

	public string ToolTipDruckverlustFließweg => Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustFließweg;

	public string ToolTipFließdruckAnEntnahmearmatur => Resources.EntnahmeFließwegViewModel_ToolTipFließdruckAnEntnahmearmatur;

	public string ToolTipNichtZirkulierendesVolumen => Resources.EntnahmeFließwegViewModel_ToolTipNichtZirkulierendesVolumen;

	/// <summary>
	/// Every medium other than PWH, not only PWC, gets the PWC wording.
	/// </summary>
	public string ToolTipAusstoßzeit => Medium == Medium.PWH
		? Resources.EntnahmeFließwegViewModel_ToolTipAusstoßzeit
		: Resources.EntnahmeFließwegViewModel_ToolTipAusstoßzeit_PWC;

	public string ToolTipZapfvolumenstrom => Resources.EntnahmeFließwegViewModel_ToolTipZapfvolumenstrom;

	public string ToolTipKomfortklasse => Resources.EntnahmeFließwegViewModel_ToolTipKomfortklasse;

	public string ToolTipStagnierendesVolumen => Resources.EntnahmeFließwegViewModel_ToolTipStagnierendesVolumen;

	/// <summary>
	/// Each read looks the article up in the repository again, because nothing is stored.
	/// </summary>
	public string? Kurztext1 => TryGetArticle(Verbraucher.HauptBauteil)?.ShortText1;

	public string? Kurztext2 => TryGetArticle(Verbraucher.HauptBauteil)?.ShortText2;
	/// <summary>
	/// Gives "FormattedId - Name" of the room, or "-" when no room information exists.
	/// </summary>
	public string RaumNummerUndName => RaumInfo != null ? RaumInfo?.Raum.FormattedId + " - " + RaumInfo?.Raum.Name : "-";

	/// <summary>
	/// With an empty building name the text is "FormattedId - storey"; otherwise the name comes
	/// first. For example, name "Haus A", ID "01" and storey "EG" give "Haus A 01 - EG". Without
	/// room information the comparison with string.Empty is false and the result is "-".
	/// </summary>
	public string GebäudeNummerUndName => (RaumInfo?.Gebäude.Name == string.Empty) ? RaumInfo != null ? RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name : "-" : RaumInfo != null ? RaumInfo?.Gebäude.Name + " " + RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name : "-";

	private IArticle? TryGetArticle(IRohrnetzBauteil verbraucher)
	{
		// A component without a designed article yields null before the repository is queried.
		if (verbraucher.AusgelegterArtikel == null) return null;
		return _materialRepository.TryGetArticle(verbraucher.AusgelegterArtikel.ToArticleLink());
	}

	/// <summary>
	/// True only for PWH or PWC paths whose consumer is not a pressure-regulation consumer. It
	/// decides whether NichtZirkulierendesVolumen is shown.
	/// </summary>
	public bool IstPwcPwhFließwegMitEchtemVerbraucher => _istPwcPwhFließwegMitEchtemVerbraucher ??=
		((Fließweg.Medium == Medium.PWH || Fließweg.Medium == Medium.PWC) &&
		 Fließweg.TryGetDruckRegulierungsVerbraucher() == null);

	/// <summary>
	/// Null for paths that are not PWC/PWH draw-off paths, which makes every property built on it
	/// fall back to null or an empty string.
	/// </summary>
	protected IPwcPwhEntnahmeFließweg? FließwegAlsIPwcPwhEntnahmeFließweg => Fließweg as IPwcPwhEntnahmeFließweg;

	public override TimeSpan? Ausstoßzeit => FließwegAlsIPwcPwhEntnahmeFließweg?.Austoßzeit;

	/// <summary>
	/// Gives an empty string when there is no PWC/PWH path or no comfort class, and "0" for the
	/// Null member, whose enum name would otherwise be displayed. Any other class shows its enum
	/// name.
	/// </summary>
	public string? Komfortklasse
	{
		get
		{
			var anforderungsstufeNachVdi6003 = FließwegAlsIPwcPwhEntnahmeFließweg?.Komfortklasse;

			if (anforderungsstufeNachVdi6003 is null)
			{
				return string.Empty;
			}

			if (anforderungsstufeNachVdi6003 == AnforderungsstufeNachVdi6003.Null)
			{
				return "0";
			}

			anforderungsstufeNachVdi6003 = FließwegAlsIPwcPwhEntnahmeFließweg!.Komfortklasse;

			return anforderungsstufeNachVdi6003.ToString();
		}
	}

	public override Volumen? NichtZirkulierendesVolumen => IstPwcPwhFließwegMitEchtemVerbraucher
		? FließwegAlsIPwcPwhEntnahmeFließweg?.NichtZirkulierendesPwcPwhVolumen
		: null;

	/// <summary>
	/// A "*" marker shows when the same consumer is also supplied by at least one other flow path.
	/// </summary>
	public override string WeitereFließwegeZumSelbenVerbraucher
	{
		get
		{
			if (FließwegAlsIPwcPwhEntnahmeFließweg == null)
			{
				return string.Empty;
			}

			if (!FließwegAlsIPwcPwhEntnahmeFließweg.WeitereFließwegeZumSelbenVerbraucher.Any())
			{
				return string.Empty;
			}

			return "*";
		}
	}

	public override string WeitereFließwegeZumSelbenVerbraucherToolTip
	{
		get
		{
			if (FließwegAlsIPwcPwhEntnahmeFließweg == null)
			{
				return string.Empty;
			}

			// Only the sequence number of the first parallel path goes into the message, even when
			// there are several.
			var firstIfExists = FließwegAlsIPwcPwhEntnahmeFließweg.WeitereFließwegeZumSelbenVerbraucher.Select(fw => fw.LaufendeNummer)
				.ToArray().FirstOrDefault();
			if (!FließwegAlsIPwcPwhEntnahmeFließweg.WeitereFließwegeZumSelbenVerbraucher.Any())
			{
				return string.Empty;
			}
			return string.Format(Resources.EntnahmeFließweg_Verbraucher_wird_über_Fließweg_x_parallel_versorgt, firstIfExists);

		}
	}

	/// <summary>
	/// The column is collapsed when there is no discharge time and also when it is exactly zero.
	/// </summary>
	public System.Windows.Visibility AusstoßzeitVisibility
	{
		get
		{
			if (Ausstoßzeit.HasValue)
			{
				if (Ausstoßzeit.Value != System.TimeSpan.Zero)
				{
					return System.Windows.Visibility.Visible;
				}
			}
			return System.Windows.Visibility.Collapsed;
		}
	}
}

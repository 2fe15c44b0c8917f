/*
 * Turns the VDI 3805 component records of one article into product adapters. IsValidArtikel tests
 * whether an article can reach its records, and GetErweiterungsVorlaufdaten fetches a
 * manufacturer's extension data for one sheet. CreateAdapters walks the records in the given order
 * and hands each one to CreateAdapter, which picks a factory by the record's runtime type. Once a
 * mergeable adapter exists, each later record is fed into it instead of producing a new product.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt35;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt38;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using Talrovel.VDIErweiterungen.Model.Blatt35;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider
{
	/// <summary>
	/// Erzeugt aus den Bauteildaten eines Artikels die Produkt-Adapter des jeweiligen Blattes und
	/// reicht ihnen die Erweiterungsdaten des Herstellers mit.
	/// </summary>
	public abstract class VdiDatenProviderBase
	{
		/// <summary>
		/// May be null, in which case GetErweiterungsVorlaufdaten returns null instead of throwing.
		/// </summary>
		private readonly IVdiDatenProviderErweiterungsRepository _erweiterungsRepository;

		protected VdiDatenProviderBase(IVdiDatenProviderErweiterungsRepository vdiDatenProviderErweiterungsRepository)
		{
			_erweiterungsRepository = vdiDatenProviderErweiterungsRepository;
		}

		/// <summary>
		/// Ein Artikel zählt, wenn er eine Datanormnummer trägt und über seine TGA-Nummer Bauteildaten
		/// und einen Vorlaufdatensatz erreicht.
		/// </summary>
		public bool IsValidArtikel(Artikelnummern artikelnummern)
		{
			// Each check guards the next, and the ?. operators turn a missing parent record or
			// main group into false rather than an exception. For example, an article with a
			// Datanorm number but no parent record gives false. A null artikelnummern itself still
			// throws.
			return !string.IsNullOrEmpty(artikelnummern.DatanormNummer)
				&& artikelnummern.ParentRecord?.Produktelementdaten != null
				&& artikelnummern.ParentRecord.ProduktHauptgruppeI?.ParentRecord != null;
		}

		protected BlattErweiterungsDaten GetErweiterungsVorlaufdaten(string herstellerId, int blattNummer)
		{
			// A null result travels on to the factories: the as casts in CreateAdapter then yield
			// null, while the Blatt17 and Blatt20 branches fall back to empty extension data.
			return _erweiterungsRepository?.GetBlattErweiterungsDaten(herstellerId, blattNummer);
		}

		protected IEnumerable<IProdukt> CreateAdapters(DatanormLink datanormLink, IEnumerable<Bauteildaten> bauteildaten,
			BlattErweiterungsDaten erweiterungsDaten)
		{
			var produkte = new List<IProdukt>();
			// Order matters, because the first record that yields a mergeable adapter decides
			// which product absorbs all later records.
			foreach (var daten in bauteildaten)
			{
				// Further data sets of the same article extend the product already built.
				var mergeAble = produkte.OfType<IMergeAbleAdapter>().FirstOrDefault();
				// Only the first mergeable product is used. Records after it never reach
				// CreateAdapter, even if they belong to another sheet. For example, with records
				// R1, R2 and R3, where R1 yields a mergeable adapter, R2 and R3 go to
				// AddAdapterData and the list keeps one product.
				if (mergeAble != null)
				{
					// The adapter is passed as its own product argument.
					mergeAble.AddAdapterData((IProdukt)mergeAble, daten);
					continue;
				}

				var produkt = CreateAdapter(datanormLink, daten, erweiterungsDaten);
				// A record whose type matches no case adds nothing to the list.
				if (produkt != null)
				{
					produkte.Add(produkt);
				}
			}

			// Empty input gives an empty list, never null.
			return produkte;
		}

		/// <summary>
		/// The switch tests the record's runtime type, and the first matching case wins.
		/// </summary>
		private static IProdukt CreateAdapter(DatanormLink datanormLink, Bauteildaten bauteildaten, BlattErweiterungsDaten erweiterungsDaten)
		{
			switch (bauteildaten)
			{
				case Produktelemetdaten rohrSystem:
					// Only pipes carry length related data; every other element is a fitting.
					return TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(rohrSystem, datanormLink.ArtikelId).LängenbezogeneRohrdaten != null
						? RohrAdapterFactory.CreateAdapter(datanormLink, rohrSystem, erweiterungsDaten as Blatt29ErweiterungsDaten)
						: FormstückAdapterFactory.TryCreateAdapter(datanormLink, rohrSystem, erweiterungsDaten as Blatt29ErweiterungsDaten);
				// The heating-valve factory receives no extension data, and neither do the
				// distributor and roof-drain factories below.
				case VDI3805.Blatt02.Records.ArmaturenGrunddaten heizungsArmatur:
					return new Adapters.Blatt02.HeizungsArmaturenAdapterFactory().TryCreateAdapter(datanormLink, heizungsArmatur);
				case VDI3805.Blatt17.Records.VentilGrunddaten trinkwasserArmatur:
					// A manufacturer without extension files gets empty extension data; adapters that
					// need an entry throw MissingDataException when it is read.
					return new Adapters.Blatt17.ArmaturenAdapterFactory().CreateAdapter(datanormLink, trinkwasserArmatur,
						erweiterungsDaten as VDIErweiterungen.Model.Blatt17.Blatt17ErweiterungsDaten ?? new VDIErweiterungen.Model.Blatt17.Blatt17ErweiterungsDaten());
				case VDI3805.Blatt20.Records.Kenngrößen trinkwasserErwärmer:
					return new Adapters.Blatt20.TrinkwasserErwärmerAdapterFactory().CreateAdapter(datanormLink, trinkwasserErwärmer,
						erweiterungsDaten as VDIErweiterungen.Model.Blatt20.Blatt20ErweiterungsDaten ?? new VDIErweiterungen.Model.Blatt20.Blatt20ErweiterungsDaten());
				case VDI3805.Blatt40.Records.Produktelementdaten abscheider:
					return new Adapters.Blatt40.AbscheiderAnalgenAdapterFactory().CreateAdapter(datanormLink, abscheider, erweiterungsDaten as VDIErweiterungen.Model.Blatt40.Blatt40ErweiterungsDaten);
				case VDI3805.Blatt32.Records.VerteilerGrunddaten verteiler:
					return new Adapters.Blatt32.VerteilerAdapterFactory().CreateAdapter(datanormLink, verteiler);
				case VDI3805.Blatt35.Records.Produktelementdaten rückstauverschluss:
					return new RückstauverschlussAdapterFactory().CreateAdapter(datanormLink, rückstauverschluss, erweiterungsDaten as Blatt35ErweiterungsDaten);
				case VDI3805.Blatt38.Records.Produktelementdaten dachAblauf:
					return new DachAblaufAdapterFactory().CreateAdapter(datanormLink, dachAblauf);
				case VDI3805.Blatt43.Records.Produktelementdaten druckhalteEinrichtung:
					// The extension data is handed over uncast here and for insulation, whatever
					// sheet type it belongs to.
					return new DruckhalteEinrichtungAdapterFactory().CreateAdapter(datanormLink, druckhalteEinrichtung, erweiterungsDaten);
				case VDI3805.Blatt44.Records.WohnungsUebergabeStationGrunddaten wohnungsstation:
					return new Adapters.Blatt44.WohnungsUebergabestationAdapterFactory().CreateAdapter(datanormLink, wohnungsstation, erweiterungsDaten as VDIErweiterungen.Model.Blatt44.Blatt44ErweiterungsDaten);
				case VDI3805.Blatt45.Records.SanitärobjekteGrunddaten sanitärobjekt:
					return new Adapters.Blatt45.SanitärobjekteAdapterFactory().CreateAdapter(datanormLink, sanitärobjekt, erweiterungsDaten as VDIErweiterungen.Model.Blatt45.Blatt45ErweiterungsDaten);
				case VDI3805.Blatt1000.Records.DaemmungsGrunddaten dämmung:
					return new Adapters.Blatt1000.DämmungsAdapterFactory().CreateAdapter(datanormLink, dämmung, erweiterungsDaten);
				// Unknown record types give null, which CreateAdapters leaves out of the result.
				default:
					return null;
			}
		}
	}
}

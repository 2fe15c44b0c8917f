/*
 * Loads VDI 3805 data from a directory tree with one subdirectory per manufacturer and serves it
 * as products. The static loaders pick encrypted or plain files, build one provider per accepted
 * subdirectory in parallel and wrap them all in a composite. For each manufacturer, every matching
 * file is read into one shared library, and the last header record of each file is mapped to the
 * directory name. Article-number records are then grouped by sheet, manufacturer and Datanorm
 * number, and the product queries build adapters for each group only from the header with the
 * latest revision date.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Repositories;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Repositories;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider
{
	/// <summary>
	/// Kapselt VDI Datensätze mehrerer Hersteller und stellt die Informationen als Object-Graph zur Verfügung
	/// </summary>
	public class VdiDatenProvider : VdiDatenProviderBase, IVdiDatenProvider, ITechnischeDatenProvider
	{
		private readonly IReadOnlyDictionary<Vorlaufdatensatz, string> _herstellerMapping;
		private readonly Vdi3805Library _vdi3805Library;
		private Artikelnummern[] _alleArtikelnummerns;
		private IGrouping<ArtikelGroup, Artikelnummern>[] _alleArtikelGruppiert;
		/// <summary>
		/// Encrypted sets use .vcr files, and the extension repository is told that its data is
		/// encrypted too.
		/// </summary>
		public static IVdiDatenProvider LoadEncrypted(string path, Func<string, bool> isValidManufacturerId = null)
		{
			return Load(path, "*.vcr", true, isValidManufacturerId, (lib, vdiFilename) => lib.LoadCryptedFile(vdiFilename));
		}

		/// <summary>
		/// Plain sets use .vdi files with unencrypted extension data; otherwise the path is the
		/// same as the encrypted one.
		/// </summary>
		public static IVdiDatenProvider LoadUnencrypted(string path, Func<string, bool> isValidManufacturerId = null)
		{
			return Load(path, "*.vdi", false, isValidManufacturerId, (lib, vdiFilename) => lib.Load(vdiFilename));
		}

		/// <summary>
		/// Only the direct subdirectories of the given path count as manufacturers, and each
		/// subdirectory name becomes the manufacturer ID. With a null predicate every subdirectory
		/// is loaded. Because the loads run in parallel, the bag's order says nothing about
		/// directory order, and a failure in any directory ends the whole call with the exception
		/// wrapped in an AggregateException.
		/// </summary>
		private static IVdiDatenProvider Load(string manufacturerPath, string searchPattern, bool erweiterungenCrypted,
			Func<string, bool> isValidManufacturerId, Action<Vdi3805Library, string> loadFile)
		{
			var directories = Directory.GetDirectories(manufacturerPath);

			var vdiProviders = new ConcurrentBag<IVdiDatenProvider>();
			Parallel.ForEach(directories, dir =>
				{
					var manufacturerId = Path.GetFileName(dir);
					// The predicate sees the lower-cased name, but the original casing is passed
					// on and stored in the mapping, so "ABC" passes a check for "abc" yet is
					// stored as "ABC".
					if (isValidManufacturerId == null || isValidManufacturerId(manufacturerId.ToLowerInvariant()))
					{
						var provider = Load(dir, searchPattern, erweiterungenCrypted, loadFile, manufacturerId);
						vdiProviders.Add(provider);
					}
				});

			var compositeVdiDatenProvider = new CompositeVdiDatenProvider(vdiProviders);
			return compositeVdiDatenProvider;
		}

		/// <summary>
		/// Builds one library per manufacturer and loads every matching file under the directory
		/// into it, nested folders included.
		/// </summary>
		private static IVdiDatenProvider Load(string manufacturerPath, string searchPattern, bool erweiterungenCrypted, Action<Vdi3805Library, string> loadFile, string manufacturerId)
		{
			var vdiDateien = Directory.GetFiles(manufacturerPath, searchPattern, SearchOption.AllDirectories);
			var vdi3805Library = new Vdi3805Library();
			var herstellerMapping = new Dictionary<Vorlaufdatensatz, string>();
			foreach (var vdiDatei in vdiDateien)
			{
				// Counting the headers before the load lets the skip below ignore headers from
				// earlier files. For example, with 3 headers before and 4 after, Skip(3) leaves
				// only the new one.
				var vorlaufCountBefore = vdi3805Library.Records.OfType<Vorlaufdatensatz>().Count();
				loadFile(vdi3805Library, vdiDatei);
				Vorlaufdatensatz vdiKey = null;

				try
				{
					// Only the last Vorlaufdatensatz in the library is taken: the library collects
					// records across every loaded file, so only headers added by this load are
					// considered, and the newest of them belongs to the file just read.
					vdiKey = vdi3805Library.Records.OfType<Vorlaufdatensatz>().Skip(vorlaufCountBefore).Last();
					herstellerMapping.Add(vdiKey, manufacturerId);
				}
				catch (Exception e)
				{
					// Last() throws on an empty sequence before vdiKey is assigned, so a null key
					// here means the file added no header.
					if (vdiKey == null)
					{
						throw new ArgumentNullException("'" + manufacturerId + "' - Datei '" + vdiDatei +
							"': Datensatz Fehler: kein Element vom Typ Vorlaufdatensatz gefunden.");
					}

					// If the key is already present, Add failed because another file produced an
					// equal header; the message names the manufacturer already mapped to it.
					if (herstellerMapping.TryGetValue(vdiKey, out var otherKey))
					{
						throw new ArgumentException(
							$"'{manufacturerId}' - Datei '{vdiDatei}': Datensatz Fehler: Doppelter Schlüssel '{vdiKey}': Hersteller gefunden: '{otherKey}'");
					}

					// Any other failure is rethrown with the manufacturer and file prefixed,
					// keeping only the original message.
					throw new Exception("'" + manufacturerId + "' - Datei '" + vdiDatei + "': Datensatz Fehler: " +
						e.Message);
				}
			}
			var erweiterungsRepository = new VdiDatenProviderErweiterungsRepository(manufacturerPath, erweiterungenCrypted);
			var provider = new VdiDatenProvider(herstellerMapping, vdi3805Library, erweiterungsRepository);
			// The grouping is built right after loading, so the first query does not pay for it;
			// the lazy property below still covers providers created through the public
			// constructor.
			provider._alleArtikelGruppiert = provider.CreateArtikelNummernGroups();
			return provider;
		}

		/// <summary>
		/// Kapselt VDI Datensätze eines Herstellers und stellt die Informationen als Object-Graph zur Verfügung
		/// </summary>
		/// <param name="herstellerMapping"></param>
		/// <param name="vdi3805Library"></param>
		/// <param name="vdiDatenProviderErweiterungsRepository"></param>
		public VdiDatenProvider(IReadOnlyDictionary<Vorlaufdatensatz, string> herstellerMapping, Vdi3805Library vdi3805Library, IVdiDatenProviderErweiterungsRepository vdiDatenProviderErweiterungsRepository) :
			base(vdiDatenProviderErweiterungsRepository)
		{
			_herstellerMapping = herstellerMapping;
			_vdi3805Library = vdi3805Library;
			// The repository shares the same library and header mapping, so it sees the same
			// records as the product queries.
			VdiRepository = new VdiRepository(_vdi3805Library, _herstellerMapping);
		}
		/// <summary>
		/// Cached on first access; articles rejected by IsValidArtikel never reach the grouping.
		/// </summary>
		private Artikelnummern[] AlleArtikelnummerns =>
			_alleArtikelnummerns ?? (_alleArtikelnummerns = _vdi3805Library.GetFlattenRecords().OfType<Artikelnummern>()
				.Where(IsValidArtikel)
				.ToArray());
		private IGrouping<ArtikelGroup, Artikelnummern>[] AlleArtikelGruppiert =>
			_alleArtikelGruppiert ?? (_alleArtikelGruppiert = CreateArtikelNummernGroups());
		/// <summary>
		/// Serves as the grouping key; value equality over all three properties is what lets
		/// GroupBy merge keys that were created separately.
		/// </summary>
		private class ArtikelGroup
		{
			internal int Blatt { get; set; }
			internal string HerstellerId { get; set; }
			internal string ArtikelId { get; set; }

			private bool Equals(ArtikelGroup other)
			{
				return Blatt == other.Blatt &&
					string.Equals(HerstellerId, other.HerstellerId) &&
					string.Equals(ArtikelId, other.ArtikelId);
			}

			public override bool Equals(object obj)
			{
				if (ReferenceEquals(null, obj)) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != GetType()) return false;
				return Equals((ArtikelGroup)obj);
			}
			/// <summary>
			/// Combines the fields with the factor 397, unchecked so that overflow wraps. For
			/// example, Blatt 1 with both strings null gives 1*397 = 397, then 397*397 = 157609.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					var hashCode = Blatt;
					hashCode = (hashCode * 397) ^ (HerstellerId != null ? HerstellerId.GetHashCode() : 0);
					hashCode = (hashCode * 397) ^ (ArtikelId != null ? ArtikelId.GetHashCode() : 0);
					return hashCode;
				}
			}
		}

		/// <summary>
		/// Each article's header is reached through the parent of its main product group, and
		/// articles whose mapped manufacturer ID is null are dropped. The result is an array, so
		/// later queries enumerate the groups without regrouping.
		/// </summary>
		private IGrouping<ArtikelGroup, Artikelnummern>[] CreateArtikelNummernGroups()
		{
			/* Gruppiert die Artikel nach
		      * - Herstellergruppe
		      * - Datanormnummer
		      * - Blattnummer
		      *
		      * sodass bei Artikeln, die sich nur durch den Vorlaufdatensatz unterschieden, garantiert wird, dass nur
		      * der Artikel mit dem neusten Vorlaufdatensatz enthalten ist. */
			var alleArtikelGruppiert = AlleArtikelnummerns
				.Select(artikelnummern => new
				{
					artikelnummern,
					vorlaufdatensatz = ((Vorlaufdatensatz)artikelnummern.ParentRecord.ProduktHauptgruppeI.ParentRecord)
				})
				.Select(a => new
				{
					a.artikelnummern,
					a.vorlaufdatensatz,
					herstellerId = _herstellerMapping[a.vorlaufdatensatz],
				})
				.Where(a => a.herstellerId != null)
				.GroupBy(a => new ArtikelGroup
				{
					Blatt = a.vorlaufdatensatz.BlattNummer,
					HerstellerId = a.herstellerId,
					ArtikelId = a.artikelnummern.DatanormNummer,
				}, a => a.artikelnummern);

			return alleArtikelGruppiert.ToArray();
		}

		/// <summary>
		///  Alle im Datenprovider vorhandenen Produkte
		/// </summary>
		public IEnumerable<IProdukt> GetAlleProdukte()
		{
			// Within a group, articles are sorted by their header's revision date, newest first.
			// GroupBy keeps the order in which keys first appear, so First() yields all articles
			// of the newest header. Two headers with the same date keep their original order, so
			// the earlier one wins. The Datanorm number is taken from the first of those articles.
			var alleProdukte = AlleArtikelGruppiert.Select(artikelGruppe =>
					new
					{
						artikelGruppe,
						artikels = artikelGruppe.OrderByDescending(
							a => ((Vorlaufdatensatz)a.ParentRecord.ProduktHauptgruppeI.ParentRecord).RevisionsdatumDerDatei)
					})
				.Select(a =>
					new
					{
						a.artikelGruppe,
						artikelNeusterDatensatz = a.artikels.GroupBy(b => ((Vorlaufdatensatz)b.ParentRecord.ProduktHauptgruppeI.ParentRecord)).First()
					})
				.Select(a => new
				{
					a.artikelNeusterDatensatz,
					adapters = CreateAdapters(
						new DatanormLink(a.artikelGruppe.Key.HerstellerId,
							a.artikelNeusterDatensatz.First().DatanormNummer),
						a.artikelNeusterDatensatz.Select(b => b.ParentRecord.Produktelementdaten),
						GetErweiterungsVorlaufdaten(a.artikelGruppe.Key.HerstellerId, a.artikelGruppe.Key.Blatt))
				})
				.SelectMany(a => a.adapters);

			// Materialised so that callers get the adapters built once instead of rebuilt on every
			// enumeration.
			var alleProdukteList = alleProdukte.ToList();
			return alleProdukteList;
		}

		/// <summary>
		/// Versucht alle Produkte mit der angegebenen Datanormnummer des zugehörigen Herstellers zu bekommen
		/// </summary>
		/// <param name="datanormLink">Verlinkung des Datanorm</param>
		/// <returns>Gefundene Produkte</returns>
		public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink)
		{
			// Uses the same selection as GetAlleProdukte, restricted to groups whose manufacturer
			// and article ID match the link; if nothing matches, the sequence is empty.
			var alleProdukte = AlleArtikelGruppiert.Where(grouping => grouping.Key.HerstellerId == datanormLink.HerstellerId && grouping.Key.ArtikelId == datanormLink.ArtikelId).Select(artikelGruppe =>
				   new
				   {
					   artikelGruppe,
					   artikels = artikelGruppe.OrderByDescending(
						   a => ((Vorlaufdatensatz)a.ParentRecord.ProduktHauptgruppeI.ParentRecord).RevisionsdatumDerDatei)
				   })
				.Select(a =>
					new
					{
						a.artikelGruppe,
						artikelNeusterDatensatz = a.artikels.GroupBy(b => ((Vorlaufdatensatz)b.ParentRecord.ProduktHauptgruppeI.ParentRecord)).First()
					})
				.Select(a => new
				{
					a.artikelNeusterDatensatz,
					adapters = CreateAdapters(
						new DatanormLink(a.artikelGruppe.Key.HerstellerId,
							a.artikelNeusterDatensatz.First().DatanormNummer),
						a.artikelNeusterDatensatz.Select(b => b.ParentRecord.Produktelementdaten),
						GetErweiterungsVorlaufdaten(a.artikelGruppe.Key.HerstellerId, a.artikelGruppe.Key.Blatt))
				})
				.SelectMany(a => a.adapters);
			// The query is not materialised, so every enumeration runs CreateAdapters again.
			return alleProdukte;
		}

		/// <summary>
		/// Set once in the constructor.
		/// </summary>
		public IVdiRepository VdiRepository { get; }
	}
}

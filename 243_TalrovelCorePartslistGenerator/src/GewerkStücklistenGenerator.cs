/*
 * Builds a parts list (Stückliste) from a design result by walking each pipe section (Teilstrecke)
 * in turn. For each section it adds a pipe entry and an insulation entry, then one entry per main
 * component, plus that component's accessories. One dictionary is shared across all sections and
 * records each component's entry, so a component seen in several sections is listed once; later
 * sightings go to an overridable hook. Progress is reported after every section, and a cancel
 * stops the run with an exception. Derived classes can change behaviour through the virtual
 * methods: preparation, extra properties and the length rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Partslist.Generator.Properties;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dämmstoffe;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.Core.Partslist.Generator
{
	public class GewerkStücklistenGenerator : IGewerkStücklistenGenerator
	{
		/// <summary>
		/// Called once for each property whose value is null; the factory or the provider it
		/// returns may be null, and the property is then dropped.
		/// </summary>
		private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;
		/// <summary>
		/// Read on every length query: true selects the section's measured length, false selects
		/// its pipe length.
		/// </summary>
		private readonly Func<bool> _materialauszugMitÜbermessenenLängenFunc;
		/// <summary>
		/// Invoked anew each time section properties are built, so the provider is fetched per
		/// call.
		/// </summary>
		private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFunc;
		private readonly IUnfilteredProductData _productData;

		public event EventHandler<ProgressEvent> Progress;

		public GewerkStücklistenGenerator(Func<IRohrfolgeProvider> rohrfolgeProviderFunc, IUnfilteredProductData productData, Func<IDefaultValueProvider> defaultValueProviderFactory, Func<bool> materialauszugMitÜbermessenenLängenFunc)
		{
			_rohrfolgeProviderFunc = rohrfolgeProviderFunc;
			_productData = productData;
			_defaultValueProviderFactory = defaultValueProviderFactory;
			_materialauszugMitÜbermessenenLängenFunc = materialauszugMitÜbermessenenLängenFunc;
		}

		public override string ToString() => "GewerkStücklistenGenerator";

		/// <summary>
		/// Returns the finished list only after all sections are processed; a cancel throws and
		/// discards the partial list.
		/// </summary>
		public Stückliste ErzeugeStückliste(IAuslegungsErgebnis ergebnis, string gewerkId, string documentFileNameWithoutPath)
		{
			var stückliste = new Stückliste();
			PrepareErzeugeStückliste(ergebnis);
			// Shared by all sections so that a component spanning several sections gets a single
			// entry.
			var bereitsRegistrierteBauteile = new Dictionary<IMaterialListenBauteil, Stück>();
			var alleTeilstrecken = ergebnis.AlleTeilstrecken.ToArray();
			// The maximum is the section count; the first event goes out at value 0, before any
			// work.
			var progress = new ProgressEvent(Resources.GewerkStücklistenGenerator_Stückliste_Stücklistendaten_ermitteln, alleTeilstrecken.Length);
			Progress?.Invoke(this, progress);
			foreach (var teilstrecke in alleTeilstrecken)
			{
				AddStückeFürTeilstrecke(stückliste, teilstrecke, bereitsRegistrierteBauteile, gewerkId, documentFileNameWithoutPath);
				progress.ProgressValue++;
				Progress?.Invoke(this, progress);
				// Cancel is checked only after a section is complete, so the current section is
				// always finished first.
				if (progress.IsCanceled)
					throw new InvalidUserOperationException(false);
			}
			return stückliste;
		}

		protected virtual void PrepareErzeugeStückliste(IAuslegungsErgebnis ergebnis)
		{
		}

		protected virtual void AddStückeFürTeilstrecke(Stückliste stückliste, Teilstrecke teilstrecke,
			IDictionary<IMaterialListenBauteil, Stück> bereitsRegistrierteBauteile, string gewerkId,
			string documentFileNameWithoutPath)
		{
			// Pipe and insulation entries need a pipe and a non-zero length, and are skipped for
			// sections of unconnected components.
			if (!teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil() && teilstrecke.Länge != Länge.Zero && teilstrecke.Rohr != null)
			{
				AddRohrStück(stückliste, teilstrecke, gewerkId, documentFileNameWithoutPath);
				AddDämmungsStück(stückliste, teilstrecke, gewerkId, documentFileNameWithoutPath);
			}
			foreach (var einbauteil in teilstrecke.Einbauteile)
			{
				// Several Einbauteile can share one main component; only main components that are
				// material-list components count.
				if (!(einbauteil.HauptBauteil is IMaterialListenBauteil bauteil))
					continue;
				if (bauteil is IstEingeschränktesMaterialListenBauteil { IstImMaterialAuszugHinzuZufügen: false })
					continue;
				// A component already listed adds nothing new; the hook lets subclasses react, for
				// example by adjusting the existing entry.
				if (bereitsRegistrierteBauteile.TryGetValue(bauteil, out var bauteilStück))
				{
					OnAddingBereitsRegistriertesBauteilStück(teilstrecke, bauteil, bauteilStück);
				}
				else
				{
					// Non-first representatives are neither listed nor registered, so the
					// component is still added when its first representative appears in a later
					// section.
					if (einbauteil.IstErsterRepräsentantVonHauptBauteil())
					{
						bauteilStück = AddBauteil(stückliste, bauteil, teilstrecke, gewerkId, documentFileNameWithoutPath);
						bereitsRegistrierteBauteile.Add(bauteil, bauteilStück);
					}
				}
			}
		}

		protected virtual void OnAddingBereitsRegistriertesBauteilStück(Teilstrecke teilstrecke, IMaterialListenBauteil bauteil, Stück bauteilStück)
		{
		}

		/// <summary>
		/// Collects CAD handles and properties, resolves article link and name, adds the entry and
		/// then one entry per accessory.
		/// </summary>
		protected virtual Stück AddBauteil(Stückliste stückliste, IMaterialListenBauteil bauteil, Teilstrecke teilstrecke,
			string gewerkId, string documentFileNameWithoutPath)
		{
			var cadHandles = Array.Empty<string>();
			// A generated component has no drawing object of its own, so its id is not used as a
			// handle.
			if (!string.IsNullOrEmpty(bauteil.ObjectId) && !bauteil.IstGeneriertesBauteil)
			{
				cadHandles = new[] { bauteil.ObjectId };
			}
			// Dictionary.Add throws on a duplicate key, so keys added by components, hooks or
			// Merkmale must not repeat SymbolId or the TS.* keys.
			var dynamicProperties = CreateDynamicTeilstreckenProperties(teilstrecke);
			dynamicProperties.Add("SymbolId", bauteil.BauteilSymbolId);
			if (bauteil is IMaterialListenWithAdditionalDynamicProperties additionalProperties)
			{
				additionalProperties.AddDynamicPropertiesFürBauteil(teilstrecke, dynamicProperties);
			}
			OnAddDynamicPropertiesFürBauteil(bauteil, teilstrecke, dynamicProperties);

			AddBauteilMerkmale(dynamicProperties, bauteil);

			// A reducer takes the handles of its connected, non-generated components, replacing
			// its own id.
			if (bauteil is Reduzierstück reduzierstück)
			{
				cadHandles = reduzierstück.AngeschlosseneBauteile
					.Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId))
					.Select(b => b.ObjectId).ToArray();
			}
			// Fallback order: the section's pipe segments (ids not filtered), then any
			// non-generated section component with an id.
			if (!cadHandles.Any())
			{
				cadHandles = teilstrecke.Bauteile.OfType<PipeSegment>()
					.Select(b => b.ObjectId).ToArray();
				if (!cadHandles.Any())
				{
					cadHandles = teilstrecke.Bauteile
						.Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId))
						.Select(b => b.ObjectId).ToArray();
				}
			}
			string productName = null;
			var bauteilMitProdukt = bauteil as IBauteilMitProdukt;
			// Product components take the product's link, which is null without a product; all
			// others take the designed article.
			var datanormLink = bauteilMitProdukt != null ? bauteilMitProdukt.Produkt?.DatanormLink : bauteil.AusgelegterArtikel;
			if (datanormLink != null)
			{
				productName = GetProductName(datanormLink, bauteilMitProdukt);
			}
			else
			{
				// Without a link the fixed link from the Merkmale is used, and the product name
				// stays null.
				datanormLink = bauteil.Merkmale.FestgelegterDatanormLink;
			}
			if (datanormLink == null)
			{
				// A neutral placeholder is made only when there is no product; for symbol id 42
				// the article becomes NA-42. A product component without a link keeps a null link.
				if (bauteilMitProdukt?.Produkt == null)
				{
					datanormLink = new DatanormLink("neutral", "NA-" + bauteil.BauteilSymbolId);
				}
			}
			// Name precedence: catalogue product name, then technical data, then display name.
			var stück = stückliste.Add(Stück.CreateBauteilStück(datanormLink,
				productName ?? bauteil.TechnischeDaten ?? bauteil.DisplayName,
				bauteil.Menge,
				documentFileNameWithoutPath, cadHandles,
				teilstrecke.Medium.GetDescription(),
				teilstrecke.TeilstreckenId,
				gewerkId,
				teilstrecke.Merkmale.BauabschnittId,
				dynamicProperties));
			// Accessories get separate entries that share the main entry's CAD handles and carry
			// no dynamic properties.
			if (bauteil is IBauteilMitZubehör bauteilMitZubehör && bauteilMitZubehör.Zubehör != null)
			{
				foreach (var zubehörLink in bauteilMitZubehör.Zubehör)
				{
					string zubehörProductName = GetProductName(zubehörLink.DatanormLink, null);
					// Only an empty catalogue description reaches here, because a failed lookup
					// already returns a message text.
					if (string.IsNullOrEmpty(zubehörProductName))
					{
						zubehörProductName = zubehörLink.DatanormLink.ToString();
					}
					stückliste.Add(Stück.CreateBauteilStück(zubehörLink.DatanormLink, zubehörProductName, zubehörLink.Menge, documentFileNameWithoutPath, stück.CadHandles, teilstrecke.Medium.GetDescription(), teilstrecke.TeilstreckenId, gewerkId, teilstrecke.Merkmale.BauabschnittId, new Dictionary<string, string>()));
				}
			}
			return stück;
		}

		/// <summary>
		/// Any lookup failure becomes a readable text in the list instead of aborting the whole
		/// run.
		/// </summary>
		private string GetProductName(DatanormLink datanormLink, IBauteilMitProdukt bauteilMitProdukt)
		{
			try
			{
				return _productData.TechnischeDatenRepository
					.GetProdukt(datanormLink, bauteilMitProdukt?.GetProduktType()).Beschreibung;
			}
			catch (Exception e)
			{
				return $"Artikelnummer nicht gefunden: {datanormLink}. Ursache: {e.Message}";
			}
		}

		protected virtual void OnAddDynamicPropertiesFürBauteil(IMaterialListenBauteil bauteil,
			Teilstrecke teilstrecke, Dictionary<string, string> dynamicProperties)
		{
		}

		private void AddBauteilMerkmale(Dictionary<string, string> dynamicProperties, IMaterialListenBauteil bauteil)
		{
			foreach (var merkmal in bauteil.Merkmale.GetDynamicProperties().ToArray())
			{
				var merkmalName = merkmal.Key;
				var merkmalWert = merkmal.Value;
				// A null value is replaced by the provider's default; a value that is still null
				// is skipped rather than added.
				merkmalWert ??= _defaultValueProviderFactory()?.GetDefaultValue(merkmalName)?.ToString();
				if (merkmalWert == null)
					continue;
				dynamicProperties.Add(merkmalName, merkmalWert);
			}
		}

		private void AddRohrStück(Stückliste stückliste, Teilstrecke teilstrecke, string gewerkId, string documentFileNameWithoutPath)
		{
			// Handle selection matches AddBauteil's fallback, so pipe, insulation and component
			// entries point at the same objects.
			var cadHandles = teilstrecke.Bauteile.OfType<PipeSegment>().Select(p => p.ObjectId).ToArray();
			if (!cadHandles.Any())
			{
				cadHandles = teilstrecke.Bauteile
					.Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId))
					.Select(b => b.ObjectId).ToArray();
			}
			// Quantity is the length in metres from ErmittleTeilstreckenRohrLänge, so subclasses
			// can change it.
			stückliste.Add(Stück.CreateRohrStück(teilstrecke.Rohr.DatanormLink, teilstrecke.Rohr.Produktname,
				ErmittleTeilstreckenRohrLänge(teilstrecke).InMeter, documentFileNameWithoutPath, cadHandles,
				teilstrecke.Medium.GetDescription(),
				teilstrecke.TeilstreckenId,
				gewerkId,
				teilstrecke.Merkmale.BauabschnittId,
				CreateDynamicTeilstreckenProperties(teilstrecke)));
		}

		/// <summary>
		/// Returns a fresh dictionary on each call, so callers may add keys. The four TS keys are
		/// always present, though their values may be null; material and DN appear only when there
		/// is a pipe.
		/// </summary>
		protected virtual Dictionary<string, string> CreateDynamicTeilstreckenProperties(Teilstrecke teilstrecke)
		{
			var dynamicProperties = new Dictionary<string, string>();

			dynamicProperties.Add("TS.Gedämmt", IstGedämmt(teilstrecke) ? "Ja" : "Nein");
			dynamicProperties.Add("TS.Teilstreckentyp", teilstrecke.Merkmale.TeilstreckenTyp?.GetStücklistenId());
			dynamicProperties.Add("TS.Nr", teilstrecke.Merkmale.TeilstreckenNummer.ToString());
			string rohrfolgeBezeichnung = null;
			// A pipe sequence name needs a defined medium and a section type; a missing sequence
			// leaves the value null.
			if (teilstrecke.Medium != Medium.Undefiniert)
			{
				if (teilstrecke.Merkmale.TeilstreckenTyp != null)
				{
					try
					{
						rohrfolgeBezeichnung = _rohrfolgeProviderFunc().GetRohrfolge(teilstrecke.Merkmale.FestgelegteRohrFolgeId, teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium).Name;
					}
					catch (ProduktFolgeNotFoundException)
					{
					}
				}
			}
			dynamicProperties.Add("TS.Rohrfolge", rohrfolgeBezeichnung);
			if (teilstrecke.Rohr != null)
			{
				dynamicProperties.Add("TS.Material", teilstrecke.Rohr.DatanormLink.ToString());
				dynamicProperties.Add("TS.DN", teilstrecke.Rohr.Nennweite.ToString());
			}
			return dynamicProperties;
		}

		private bool IstGedämmt(Teilstrecke teilstrecke)
		{
			// A missing insulation and the kind Ungedämmt both count as not insulated.
			return teilstrecke.Dämmung != null && teilstrecke.Dämmung.DämmstoffBerechnungsArt != DämmstoffBerechnungsArt.Ungedämmt;
		}

		private void AddDämmungsStück(Stückliste stückliste, Teilstrecke teilstrecke, string gewerkId, string documentFileNameWithoutPath)
		{
			if (teilstrecke.Dämmung == null)
				return;
			// The insulation kinds that carry an insulation material of their own (by catalogue, by standard or
			// manual); pre-insulated pipes bring theirs with the pipe.
			if (teilstrecke.Dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.NachKatalog
				|| teilstrecke.Dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.NachNorm
				|| teilstrecke.Dämmung.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.Manuell
				)
			{
				string produktbezeichnung;
				var rohrDämmungLink = teilstrecke.Dämmung?.AusgelegterArtikel;
				// Without a designed article, the short designation is built from the pipe's outer
				// diameter in millimetres; this relies on Rohr being non-null, which the caller
				// checks.
				if (rohrDämmungLink == null)
				{
					produktbezeichnung =
						teilstrecke.Dämmung.GetStücklistenKurzBezeichnung(teilstrecke.Rohr.Aussendurchmesser.InMilliMeter);
				}
				else if (rohrDämmungLink.HerstellerId == "neutral")
				{
					// For neutral articles a catalogue miss falls back to the short designation;
					// for other manufacturers a lookup failure propagates.
					try
					{
						produktbezeichnung = _productData.TechnischeDatenRepository
							.GetProdukt<IRohrDämmung>(rohrDämmungLink).Beschreibung;
					}
					catch (ProduktNotFoundException)
					{
						produktbezeichnung =
							teilstrecke.Dämmung.GetStücklistenKurzBezeichnung(teilstrecke.Rohr.Aussendurchmesser.InMilliMeter);
					}
				}
				else
				{
					produktbezeichnung = _productData.TechnischeDatenRepository
						.GetProdukt<IRohrDämmung>(rohrDämmungLink).Beschreibung;
				}
				var cadHandles = teilstrecke.Bauteile.OfType<PipeSegment>().Select(p => p.ObjectId).ToArray();
				if (!cadHandles.Any())
				{
					cadHandles = teilstrecke.Bauteile
						.Where(b => !b.IstGeneriertesBauteil && !string.IsNullOrEmpty(b.ObjectId))
						.Select(b => b.ObjectId).ToArray();
				}
				// The entry's link is null when no article was designed; its length is the same as
				// the pipe's.
				stückliste.Add(Stück.CreateRohrStück(rohrDämmungLink, produktbezeichnung, ErmittleTeilstreckenRohrLänge(teilstrecke).InMeter, documentFileNameWithoutPath, cadHandles, teilstrecke.Medium.GetDescription(), teilstrecke.TeilstreckenId, gewerkId, teilstrecke.Merkmale.BauabschnittId, CreateDynamicTeilstreckenProperties(teilstrecke)));
			}
		}

		protected virtual Länge ErmittleTeilstreckenRohrLänge(Teilstrecke teilstrecke)
		{
			// Returns Länge.Zero when the flag is false and no pipe length is set.
			return _materialauszugMitÜbermessenenLängenFunc() ? teilstrecke.Länge : teilstrecke.RohrLänge ?? Länge.Zero;
		}
	}
}

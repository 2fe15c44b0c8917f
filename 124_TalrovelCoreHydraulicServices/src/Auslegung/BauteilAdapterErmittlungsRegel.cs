/*
 * Works out the adapter fittings (Reduzierstück) that join each connection of a built-in part to
 * the pipe or directly connected part beside it, and stores them on the connections. The
 * SetzeBauteilAnschlussAdapter overloads narrow the work from sections to parts to connections.
 * GetBauteilAnschlussAdapters pairs each connection with a pipe end and passes it to
 * GetBauteilAnschlussAdapterIntern. That method filters the connection, merges the candidate
 * adapter lists, decides whether the joint must be force-locking, and orders and names the result.
 * Connections that need adapters from a neighbouring section are skipped in that pass and handled
 * later by SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke. Problems are mostly reported
 * to the message collection instead of being thrown.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Common.Domaintypes;
	using Common.Domaintypes.Geometrie;
	using Hydraulic.Contracts.RohrFolgen;
	using Hydraulic.Bauteile;
	using Hydraulic.Bauteile.Einbauteile;
	using Hydraulic.Bauteile.KomplexeBauteile;
	using Talrovel.Material.TechnicalData.RohreFormstücke;
	using PipeNetwork.Model.Bauteile;
	using PipeNetwork.Model.Bauteile.Exceptions;
	using Products;
	using Teilstrecken;
	using Fließwege;
	using Common.UiServices.Messages;
	using Exceptions;
	using Talrovel.Material.TechnicalData;
	using Talrovel.Messages.Services;
	using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;


	public class BauteilAdapterErmittlungsRegel : IBauteilAdapterErmittlungsRegel
	{
		private readonly IProductServices _productServices;
		private readonly IExtensionArmaturAdapterErmittlungsService _extensionArmaturAdapterErmittlungsService;
		/// <summary>
		/// Receives every error found during adapter lookup and supplies the logging blocks that
		/// group those messages per part or per section pair.
		/// </summary>
		private readonly IMessageCollection _messageCollection;
		/// <summary>
		/// The three flags are stored once and passed unchanged to the adapter service on every
		/// lookup.
		/// </summary>
		private readonly bool _erlaubeDnErweiterung;
		private readonly bool _erlaubeNippNipp;
		private readonly bool _erlaubeMuffMuff;

		public BauteilAdapterErmittlungsRegel(IProductServices productServices,
			IExtensionArmaturAdapterErmittlungsService extensionArmaturAdapterErmittlungsService, IMessageCollection messageCollection, bool erlaubeDnErweiterung, bool erlaubeNippNipp,
			bool erlaubeMuffMuff)
		{
			_productServices = productServices;
			_extensionArmaturAdapterErmittlungsService = extensionArmaturAdapterErmittlungsService;
			_messageCollection = messageCollection;
			_erlaubeDnErweiterung = erlaubeDnErweiterung;
			_erlaubeNippNipp = erlaubeNippNipp;
			_erlaubeMuffMuff = erlaubeMuffMuff;
		}

		/// <summary>
		/// Asks the product adapter service for the adapter chain between the pipe or part side and
		/// the fitting side, and turns each adapter into a Reduzierstück for the given part.
		/// </summary>
		public virtual IEnumerable<Reduzierstück> ErmittleReduzierStücke(IRohrnetzBauteil bauteil,
			IGeometrieAnschlussDaten anschlussRohrOderBauteil, IGeometrieAnschlussDaten anschlussFormstück, IEnumerable<DatanormLink> availableAdapters, bool kraftschlüssig, string rohrOderBauteilAnschlussDisplayName)
		{
			// Becomes null when the main part has no product or its product is not an IArmatur,
			// and is then passed on as null.
			var nennweite = ((IArmaturMitNennweite)((bauteil.HauptBauteil as IBauteilMitProdukt)?.Produkt as IArmatur))?.Nennweite;

			var adapters = _productServices.AdapterErmittlungsService.GetAdapters(
				anschlussRohrOderBauteil, anschlussFormstück, availableAdapters, kraftschlüssig, _erlaubeNippNipp,
				_erlaubeMuffMuff, _erlaubeDnErweiterung, nennweite);

			// On a lookup failure the error is recorded, and a single placeholder without an
			// adapter is returned, so callers still get one entry for the part.
			if (adapters.Exception != null)
			{
				var invalidBauteilexception = new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil,
					DitaTextFactory.EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(bauteil.HauptBauteil.DisplayName, anschlussFormstück.ToString(), rohrOderBauteilAnschlussDisplayName),
					adapters.Exception);
				_messageCollection.Add(invalidBauteilexception);
				return new Reduzierstück[] {new Reduzierstück(new IRohrnetzBauteil[] {bauteil}, null)};
			}

			return ErzeugeZetaWertBauteileAusAdaptern(bauteil, adapters.Adapters);
		}

		/// <summary>
		/// Always returns a Reduzierstück, even without a zeta value; the missing value is only
		/// reported as a message.
		/// </summary>
		private Reduzierstück CreateReduzierstück(IRohrnetzBauteil bauteil, GerichteterAdapter gerichteterAdapter)
		{
			var zetaWert = gerichteterAdapter.Adapter.TryGetZetaWert();
			var reduzierstück = new Reduzierstück(new IRohrnetzBauteil[] {bauteil}, gerichteterAdapter, zetaWert);
            
			if(! zetaWert.HasValue)
			{
				var invalidBauteilexception = new InvalidBauteilException(
					bauteil, DitaTextFactory.ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(
						gerichteterAdapter.Adapter.Beschreibung, bauteil.ToString()), null);
				_messageCollection.Add(invalidBauteilexception);
			}
			return reduzierstück;
		}

		private IEnumerable<Reduzierstück> ErzeugeZetaWertBauteileAusAdaptern(IRohrnetzBauteil bauteil,
			IEnumerable<GerichteterAdapter> adapters)
		{
			// ToArray makes the sequence eager, so CreateReduzierstück runs and adds its messages
			// once, not again each time the result is enumerated.
			return adapters.Select(adapter => new {adapter, reduzierstück = CreateReduzierstück(bauteil, adapter)})
				.Where(a => a.reduzierstück != null).Select(a => a.reduzierstück).ToArray();
		}

		public void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler,
			IEnumerable<Teilstrecke> teilstrecken)
		{
			foreach (var teilstrecke in teilstrecken)
			{
				SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, teilstrecke);
			}
		}

		/// <summary>
		/// Reads the section's pipe sequence once and reuses it for every part that has at least
		/// one connection able to take adapters.
		/// </summary>
		public virtual void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler,
			Teilstrecke teilstrecke)
		{
			var availableAdapters = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();

			SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, teilstrecke.Einbauteile.Where(e =>
				e.Anschlüsse.Any(a => a.CanHaveAdapters)), teilstrecke, availableAdapters);
		}

		/// <summary>
		/// Each part is matched against the section's own pipe.
		/// </summary>
		internal void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler,
			IEnumerable<Einbauteil> einbauteile, Teilstrecke teilstrecke, DatanormLink[] availableAdapters)
		{
			foreach (var einbauteil in einbauteile)
			{
				SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, einbauteil, teilstrecke, availableAdapters, teilstrecke.Rohr);
			}
		}

		/// <summary>
		/// Computes and then assigns in two steps; callers that want to inspect the result first
		/// can call GetBauteilAnschlussAdapters and SetAnschlussAdapters separately.
		/// </summary>
		public void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler,
			Einbauteil einbauteil, Teilstrecke teilstrecke, DatanormLink[] availableAdapters, IRohr rohr, Anschluss[] anschlüsse = null)
		{
			var anschlussAdapters = GetBauteilAnschlussAdapters(rohrfolgeErmittler, einbauteil, teilstrecke, availableAdapters, rohr, anschlüsse);
			SetAnschlussAdapters(anschlussAdapters);
		}

		public IDictionary<Anschluss, IEnumerable<Reduzierstück>> GetBauteilAnschlussAdapters(IRohrfolgeErmittler rohrfolgeErmittler,
			Einbauteil einbauteil, Teilstrecke teilstrecke, DatanormLink[] availableAdapters, IRohr rohr, Anschluss[] anschlüsse = null)
		{
			// Messages raised for this part are grouped under a key built from the main part's
			// object id and the computed part id.
			using (_messageCollection.CreateLoggingBlock(
				"Adapter:" + einbauteil.HauptBauteil.ObjectId + ";" + einbauteil.BerechneIdVonEinbauteil(), false))
			{
				// A null pipe falls back to the section's pipe, so callers may pass a substitute
				// pipe or none.
				if (rohr == null)
				{
					rohr = teilstrecke.Rohr;
				}
				// Parts with automatic inlet and outlet get their geometry from the section before
				// their connections are paired with pipe ends.
				if (einbauteil is IEinAusgangsAutomatik einAusgangsAutomat)
				{
					einAusgangsAutomat.SetzeGeometrieDatenFürEinUndAusgang(teilstrecke);
				}

				// Callers may restrict the work to a subset of connections; otherwise every
				// connection of the part is used.
				if (anschlüsse == null)
				{
					anschlüsse = einbauteil.Anschlüsse.ToArray();
				}

				// One-based counter that becomes the "-a" part of each Reduzierstück ObjectId, for
				// example "-a1" for the first connection.
				var anschlussIndex = 0;
				var anschlussAdapters = new Dictionary<Anschluss, IEnumerable<Reduzierstück>>();
				// Filled at most once per call, by the first external, adapter-capable fitting
				// connection whose main part has a product; connections handled before that get an
				// empty list.
				DatanormLink[] extensionAdapters = null;
				foreach (var anschluss in anschlüsse)
				{
					anschlussIndex++;

					IGeometrieAnschlussDaten rohrAnschluss;
					var eingangsAnschluss = einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);

					// For two-connection parts, the inlet connection for the design flow direction
					// meets the pipe's outlet and the other connection meets the pipe's inlet.
					if (einbauteil is BauteilMitZweiAnschlüssen)
					{
						rohrAnschluss = eingangsAnschluss == anschluss
							? rohr.Ausgang
							: rohr.Eingang;
					}
					else if (anschluss == teilstrecke.AusgangsAnschluss)
					{
						rohrAnschluss = rohr.Ausgang;
					}
					else if (anschluss == teilstrecke.EingangsAnschluss)
					{
						rohrAnschluss = rohr.Eingang;
					}
					else
					{
						// For other parts, a connection that is neither the section's inlet nor
						// its outlet connection cannot be paired with a pipe end.
						throw new Exception("Interner Fehler bei der Bauteiladapterermittlung.");
					}

					// extension adapters ermitteln
					if (extensionAdapters == null && anschluss.CanHaveAdapters && anschluss.IstExternerAnschluss)
					{
						if (anschluss.GeometrieDaten?.IsArmaturenAnschluss ?? false)
						{
							if (einbauteil.HauptBauteil.Produkt != null)
							{
								extensionAdapters = _extensionArmaturAdapterErmittlungsService
									.GetExtensionArmaturAdapters(einbauteil.HauptBauteil.Produkt.DatanormLink
										.HerstellerId).ToArray();
							}
						}
					}

					IGeometrieAnschlussDaten rohrOderDirektAnschluss;
					string rohrOderBauteilDisplayName;
					rohrOderDirektAnschluss = GetRohrOderDirektAnschluss(einbauteil, rohr.ToString()!, rohrAnschluss,
						out rohrOderBauteilDisplayName);
					// Dictionary.Add throws if the same connection appears twice in anschlüsse.
					// The connection counts as direct when GetRohrOderDirektAnschluss returned
					// something other than the pipe end.
					anschlussAdapters.Add(anschluss,
						GetBauteilAnschlussAdapterIntern(rohrfolgeErmittler, anschluss, teilstrecke, rohrOderBauteilDisplayName, rohrOderDirektAnschluss, availableAdapters, extensionAdapters ?? Enumerable.Empty<DatanormLink>(), anschlussIndex, istDirekterAnschluss: rohrOderDirektAnschluss != rohrAnschluss));
				}

				return anschlussAdapters;
			}
		}

		/// <summary>
		/// Branch segments with a connection to be joined directly are matched against that
		/// connection instead of the pipe. The out parameter carries the matching text used in
		/// error messages.
		/// </summary>
		private IGeometrieAnschlussDaten GetRohrOderDirektAnschluss(Einbauteil einbauteil, string rohrDisplayName,
			IGeometrieAnschlussDaten rohrAnschluss, out string rohrOderBauteilDisplayName)
		{
			if (einbauteil is VerzweigungsSegment verzweigungsSegment && verzweigungsSegment.DirektZuVerbindenerAnschluss != null)
			{
				rohrOderBauteilDisplayName = $"das Bauteil mit dem Anschluss '{verzweigungsSegment.DirektZuVerbindenerAnschluss}'";
				return verzweigungsSegment.DirektZuVerbindenerAnschluss;
			}

			rohrOderBauteilDisplayName = $"das Rohr '{rohrDisplayName}' ({rohrAnschluss})";
			return rohrAnschluss;
		}

		/// <summary>
		/// Overwrites the adapters of each connection in the dictionary and leaves all other
		/// connections unchanged.
		/// </summary>
		public void SetAnschlussAdapters(IDictionary<Anschluss, IEnumerable<Reduzierstück>> anschlussAdapters)
		{
			foreach (var anschluss in anschlussAdapters.Keys)
			{
				anschluss.Adapters = anschlussAdapters[anschluss];
			}
		}

		/// <summary>
		/// Returns an empty sequence for any connection that should not get adapters in this pass.
		/// Otherwise it returns the adapter chain, ordered from the section's start node and
		/// carrying object ids.
		/// </summary>
		private IEnumerable<Reduzierstück> GetBauteilAnschlussAdapterIntern(
			IRohrfolgeErmittler rohrfolgeErmittler, Anschluss anschluss, Teilstrecke teilstrecke, string rohrOderBauteilAnschlussDisplayName, IGeometrieAnschlussDaten rohrOderBauteilAnschluss,
			IEnumerable<DatanormLink> availableAdapters, IEnumerable<DatanormLink> extensionAdapters, int anschlussIndex, bool istDirekterAnschluss, bool adapterVonNachbarteilstreckeSindEnthalten = false)
		{
			// A zero-length section has no pipe to adapt to, unless the partner is a directly
			// joined connection.
			if (teilstrecke.Länge == Länge.Zero && ! istDirekterAnschluss)
			{
				return Enumerable.Empty<Reduzierstück>();
			}

			if (!anschluss.CanHaveAdapters)
			{
				return Enumerable.Empty<Reduzierstück>();
			}

			if(! anschluss.IstExternerAnschluss)
			{
				return Enumerable.Empty<Reduzierstück>();
			}

			if (anschluss.GeometrieDaten == null)
			{
				return Enumerable.Empty<Reduzierstück>();
			}

			// Connections that depend on a neighbouring section are left empty here; the neighbour
			// pass calls again with this flag set to true.
			if (!adapterVonNachbarteilstreckeSindEnthalten)
			{
				if (anschluss.BrauchtAdapterVonVorhergehenderTeilstrecke || anschluss.BrauchtAdapterVonNachfolgenderTeilstrecke)
				{
					return Enumerable.Empty<Reduzierstück>();
				}
			}

			// The neighbour pass must supply its merged list; the normal pass can fall back to the
			// section's pipe sequence.
			if (availableAdapters == null)
			{
				if (adapterVonNachbarteilstreckeSindEnthalten)
				{
					throw new ArgumentException("GetBauteilAnschlussAdapterIntern: verfügbare Adapter nicht gesetzt");
				}
				availableAdapters = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
			}

			var messenverzweigung3Anschlüsse = anschluss.Einbauteil.HauptBauteil as VerzweigungMit3Anschlüssen;
			var messenverzweigung4Anschlüsse = anschluss.Einbauteil.HauptBauteil as VerzweigungMit4Anschlüssen;
			// Adds the branch's own adapters for three- or four-connection branches, and then the
			// extension adapters, to the candidates.
			availableAdapters = availableAdapters.Union(messenverzweigung3Anschlüsse?.AvailableAdapters ?? messenverzweigung4Anschlüsse?.AvailableAdapters ?? Enumerable.Empty<DatanormLink>()).Distinct();
			availableAdapters = availableAdapters.Union(extensionAdapters).Distinct();
			// Parsed as (medium found in matrix and true) or pressurised. For example, a medium
			// missing from the matrix on a pressurised section still yields true.
			var kraftschlüssig = AdapterParametersService.MediumToKraftschlüssigeVerbindungsMatrix.TryGetValue(teilstrecke.Medium, out var mediumKraftschlüssig) && mediumKraftschlüssig || teilstrecke.IstDruckbehaftet;

			var reduzierstücke = ErmittleReduzierStücke(anschluss.Bauteil, rohrOderBauteilAnschluss,
				anschluss.GeometrieDaten, availableAdapters, kraftschlüssig, rohrOderBauteilAnschlussDisplayName).ToList();
			var einbauteil = anschluss.Einbauteil;
			// The chain is reversed when the connection lies on the far side from the start node.
			// That is the case when Anschluss2 is not nearer and this is not Anschluss1, or when
			// Anschluss2 is nearer and this is Anschluss1. Each reversed piece is flagged.
			if ((!einbauteil.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten && anschluss != einbauteil.Anschluss1) ||
			    (einbauteil.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten && anschluss == einbauteil.Anschluss1))
			{
				reduzierstücke.Reverse();
				foreach (var reduzierstück in reduzierstücke)
				{
					reduzierstück.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten = true;
				}
			}
			var bauteilIndex = 0;
			foreach (var reduzierstück in reduzierstücke)
			{
				bauteilIndex++;
				// Example: the second piece on the first connection of main part "X" in section
				// "T5" becomes "rdbt2-a1-X-T5". The neighbour pass uses index 0, which gives
				// "-a0-".
				reduzierstück.ObjectId =
					"rdbt" + bauteilIndex + "-a" + anschlussIndex + "-" + anschluss.Einbauteil.HauptBauteil.ObjectId + "-"
					+ teilstrecke.TeilstreckenId;
			}

			return reduzierstücke.ToArray();
		}

		/// <summary>
		/// Clears the adapters of every connection of every part in the given sections.
		/// </summary>
		public void ClearBauteilAnschlussAdapters(IEnumerable<Teilstrecke> teilstrecken)
		{
			foreach (var teilstrecke in teilstrecken)
			{
				foreach (var einbauteil in teilstrecke.Einbauteile)
				{
					ClearBauteilAnschlussAdapter(einbauteil);
				}
			}
		}

		public void ClearBauteilAnschlussAdapter(Einbauteil einbauteil)
		{
			foreach (var anschluss in einbauteil.Anschlüsse)
			{
				anschluss.ClearAdapters();
			}
		}

		/// <summary>
		/// Walks each flow path pairwise, with the previous section as the dimensioning predecessor
		/// of the next. A section is handled at most once across all paths. The first section of
		/// each path is only marked as handled, so it is skipped if it later appears as a successor
		/// on another path.
		/// </summary>
		public void SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IAusgelegterFließweg> fließwege)
		{
			var bearbeiteteTeilstrecken = new HashSet<Teilstrecke>();
			foreach (var fließweg in fließwege)
			{
				var erste_teilstrecke = fließweg.Teilstrecken.First();
				bearbeiteteTeilstrecken.Add(erste_teilstrecke);
				foreach (var teilstrecke in fließweg.Teilstrecken.Skip(1))
				{
					if (!bearbeiteteTeilstrecken.Contains(teilstrecke))
					{
						SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(rohrfolgeErmittler, teilstrecke, erste_teilstrecke, erste_teilstrecke.Rohr);
						bearbeiteteTeilstrecken.Add(teilstrecke);
					}
					erste_teilstrecke = teilstrecke;
				}
			}
		}

		/// <summary>
		/// Works out which of the two sections is incoming. If the predecessor is neither incoming
		/// nor outgoing for this section, nothing happens.
		/// </summary>
		public void SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke)
		{
			if (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Contains(dimensionierungsVorgänger))
			{
				SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstreckeIntern(rohrfolgeErmittler, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke, teilstrecke, teilstrecke.Rohr);
			}
			else if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(dimensionierungsVorgänger))
			{
				SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstreckeIntern(rohrfolgeErmittler, 
					teilstrecke,  teilstrecke.Rohr, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke);
			}
		}

		/// <summary>
		/// Handles the two cross-section cases: the start case, a part in the outgoing section that
		/// needs adapters from the previous section, and the end case, a part in the incoming
		/// section that needs adapters from the following section. Both sections' pipe sequences
		/// serve as candidates.
		/// </summary>
		private void SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstreckeIntern(IRohrfolgeErmittler rohrfolgeErmittler,
			Teilstrecke eingehendeTeilstrecke, IRohr eingehendesRohr, Teilstrecke abgehendeTeilstrecke, IRohr abgehendesRohr)
		{
			using (_messageCollection.CreateLoggingBlock("BauteilAdapter:" + eingehendeTeilstrecke.TeilstreckenId + ";" + abgehendeTeilstrecke.TeilstreckenId, false))
			{
				var bauteilMitAnschlussAnfangsfall = abgehendeTeilstrecke.Einbauteile.FirstOrDefault(eb =>
					eb.Anschlüsse.Any(a => a.BrauchtAdapterVonVorhergehenderTeilstrecke));
				if (bauteilMitAnschlussAnfangsfall != null)
				{
					// Single throws if the first matching part has more than one connection that
					// needs adapters from the previous section.
					var anschluss = bauteilMitAnschlussAnfangsfall.Anschlüsse.Single(a =>
						a.BrauchtAdapterVonVorhergehenderTeilstrecke);
					if (anschluss.GeometrieDaten == null)
					{
						// The return leaves the whole method, so the end case below is skipped as
						// well.
						return;
					}

					var availableAdapters = rohrfolgeErmittler.GetRohrfolge(eingehendeTeilstrecke)
						.Concat(rohrfolgeErmittler.GetRohrfolge(abgehendeTeilstrecke)).Distinct().ToArray();

                    IGeometrieAnschlussDaten rohrOderDirektAnschluss;
                    string rohrOderBauteilDisplayName;
					// In the start case the connection is matched against the outgoing pipe's
					// inlet, or against a directly joined connection.
					rohrOderDirektAnschluss = GetRohrOderDirektAnschluss(bauteilMitAnschlussAnfangsfall, abgehendesRohr.ToString()!, abgehendesRohr.Eingang, out rohrOderBauteilDisplayName);
					anschluss.Adapters = GetBauteilAnschlussAdapterIntern(rohrfolgeErmittler, anschluss, abgehendeTeilstrecke,
						rohrOderBauteilDisplayName, rohrOderDirektAnschluss, availableAdapters, Enumerable.Empty<DatanormLink>(), 0, istDirekterAnschluss: rohrOderDirektAnschluss != abgehendesRohr.Eingang, true);
				}

				var bauteilMitAnschlussEndfall = eingehendeTeilstrecke.Einbauteile.FirstOrDefault(eb =>
					eb.Anschlüsse.Any(a => a.BrauchtAdapterVonNachfolgenderTeilstrecke));
				if (bauteilMitAnschlussEndfall != null)
				{
					var anschluss = bauteilMitAnschlussEndfall.Anschlüsse.Single(a =>
						a.BrauchtAdapterVonNachfolgenderTeilstrecke);
					if (anschluss.GeometrieDaten == null)
					{
						return;
					}

					var availableAdapters = rohrfolgeErmittler.GetRohrfolge(eingehendeTeilstrecke)
						.Concat(rohrfolgeErmittler.GetRohrfolge(abgehendeTeilstrecke)).Distinct().ToArray();

                    IGeometrieAnschlussDaten rohrOderDirektAnschluss;
                    string rohrOderBauteilDisplayName;
					// In the end case the connection is matched against the incoming pipe's
					// outlet, or against a directly joined connection.
					rohrOderDirektAnschluss = GetRohrOderDirektAnschluss(bauteilMitAnschlussEndfall, eingehendesRohr.ToString()!, eingehendesRohr.Ausgang, out rohrOderBauteilDisplayName);
                    anschluss.Adapters = GetBauteilAnschlussAdapterIntern(rohrfolgeErmittler, anschluss, eingehendeTeilstrecke,
						rohrOderBauteilDisplayName, rohrOderDirektAnschluss, availableAdapters, Enumerable.Empty<DatanormLink>(), 0, istDirekterAnschluss: rohrOderDirektAnschluss != eingehendesRohr.Ausgang, true);
				}
			}
		}
	}
}

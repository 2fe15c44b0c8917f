/*
 * Assigns a pipe to a Teilstrecke and then re-derives the parts whose product depends on the
 * nominal diameter. The public entry point runs a fixed sequence inside one logging block: set the
 * pipe, resolve the product sequence, flag a bent pipe, snapshot the connection geometry of
 * neighbouring Teilstrecken, fit angle parts, call the subclass hook for trade-specific parts,
 * size three-way branches, set adapters, re-add neighbour adapters whose geometry changed, and
 * compute reducers toward the sizing predecessor. Angle-fitting failures and the caught product
 * lookup exceptions are added to the shared MessageCollection instead of being thrown.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
	using Bauteile;
	using Bauteile.Einbauteile;
	using Bauteile.KomplexeBauteile;
	using Teilstrecken;
	using Teilstrecken.Exceptions;
	using Common.Domaintypes;
	using Common.Domaintypes.Geometrie;
	using Common.UiServices;
	using Common.UiServices.Messages;
	using Contracts.Auslegung.NennweitenErmittlung;
	using Contracts.Optionen.Immutable;
	using Contracts.RohrFolgen;
	using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
	using Talrovel.Core.Produktdaten.Services.Contracts;
	using Talrovel.Core.Products;
	using Talrovel.Core.Products.Exceptions;
	using Talrovel.Core.PipeNetwork.Model.Bauteile;
	using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
	using Talrovel.Messages.Services;
	using Model;
	using Produktfolgen.Contracts;
	using Talrovel.Material.TechnicalData;
	using Talrovel.Material.TechnicalData.Exceptions;
	using Talrovel.Material.TechnicalData.RohreFormstücke;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Talrovel.Core.Hydraulic.Contracts.Auslegung.NennweitenErmittlung;

	/// <summary>
	/// Abstract base for the trade-specific rules. Subclasses must supply
	/// BestimmeGewerksAbhängigeBauteile and may override the virtual steps of the sequence.
	/// </summary>
	public abstract class NennweitenAbhängigeBauteileAuslegungsRegel
		: INennweitenAbhängigeBauteileAuslegungsRegel
	{
		#region Fields

		/// <summary>
		/// Shared with subclasses for product lookups in their own hook.
		/// </summary>
		protected readonly IProductServices ProductServices;
		protected readonly IProduktErmittlungsRegel ProduktErmittlungsRegel;
		/// <summary>
		/// Receives every message raised during sizing; entries added inside the logging block of
		/// the entry point are grouped under that Teilstrecke.
		/// </summary>
		protected readonly IMessageCollection MessageCollection;
		private readonly IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;
		private readonly TeilstreckenAdapterErmittlungsRegel _teilstreckenAdapterErmittlungsRegel;
		private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;

		#endregion

		/// <summary>
		/// Called after the angle parts are fitted and before branches and adapters, with the
		/// product sequence already resolved for the new pipe.
		/// </summary>
		protected abstract void BestimmeGewerksAbhängigeBauteile(Teilstrecke teilstrecke, Produktfolge rohrfolge);

		#region Construction

		protected NennweitenAbhängigeBauteileAuslegungsRegel(IProductServices productServices, IProduktErmittlungsRegel produktErmittlungsRegel, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection, IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel, TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel)
		{
			this.ProductServices = productServices;
			this.ProduktErmittlungsRegel = produktErmittlungsRegel;
			this.MessageCollection = messageCollection;
			_verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
			_teilstreckenAdapterErmittlungsRegel = teilstreckenAdapterErmittlungsRegel;
			_bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
		}

		#endregion

		#region Implementation of INennweitenAbhängigeBauteileAuslegungsRegel

		/// <summary>
		/// A non-null rohrVonVorgängerTeilstrecke lets the caller size against a predecessor pipe
		/// that is not yet stored on the predecessor; every later step uses this pipe for the
		/// predecessor instead of its Rohr property.
		/// </summary>
		public void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, Teilstrecke teilstrecke, IRohr rohr, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke = null)
		{
			// Falls back to the predecessor's stored pipe; both stay null when there is no
			// predecessor.
			if (rohrVonVorgängerTeilstrecke is null && dimensionierungsVorgänger != null)
				rohrVonVorgängerTeilstrecke = dimensionierungsVorgänger.Rohr;

			IRohrfolgeErmittler rohrfolgeErmittler = rohrOptions.RohrfolgeErmittler;
			IRohrBiegeCenter rohrBiegeCenter = rohrOptions.RohrBiegeCenter;

			using (MessageCollection.CreateLoggingBlock("SetzeRohr-" + teilstrecke.TeilstreckenId))
			{
				// Runs first because later steps read teilstrecke.Rohr, for example its inlet,
				// outlet and nominal diameter.
				SetzeTeilstreckenRohr(teilstrecke, rohr, rohrfolgeErmittler);

				Produktfolge rohrfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke);

				teilstrecke.Merkmale.IstGebogenesRohr = rohrBiegeCenter.IstGebogen(rohr, rohrfolge.Id, rohrfolgeErmittler.GetSymbolId(teilstrecke));

				// The snapshot has to be taken before the adapters are reset below, because the
				// restore step compares each neighbour connection's current geometry with the
				// geometry captured here.
				var alteAnschlussDaten = ErmittleGeometrieDatenVerwandterAnschlüsseInNachbarTeilstrecken(teilstrecke, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke).ToArray();

				var multiWinkelBauteile = teilstrecke.Einbauteile.OfType<MultiWinkelBauteil>().ToArray();
				SetWinkelDaten(teilstrecke, multiWinkelBauteile, rohrfolge);

				BestimmeGewerksAbhängigeBauteile(teilstrecke, rohrfolge);

				// Branch sizing comes after the subclass hook and before adapters, so adapters are
				// set against the branch products just chosen.
				BestimmeVerzweigungsBauteilProdukte(rohrfolgeErmittler, teilstrecke, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke);

				_bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, teilstrecke);

				// Fix for Raumkalt 3.0.1, als die Adapter von benachbarten Teilstrecken gelöscht wurden.
				RestoreAdapterInNachbarTeilstrecken(rohrfolgeErmittler, alteAnschlussDaten);

				// Handles adapters on connections tied to a neighbouring Teilstrecke, again using
				// the override pipe for the predecessor.
				_bauteilAdapterErmittlungsRegel.SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(rohrfolgeErmittler, teilstrecke, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke);

				ErmittleTeilstreckenReduzierstücke(rohrfolgeErmittler, teilstrecke, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke);
			}
		}

		/// <summary>
		/// Base version only assigns the pipe; the product sequence resolver is passed so overrides
		/// can use it.
		/// </summary>
		protected virtual void SetzeTeilstreckenRohr(Teilstrecke teilstrecke, IRohr rohr, IRohrfolgeErmittler rohrfolgeErmittler)
		{
			teilstrecke.Rohr = rohr;
		}
		#endregion

		#region Nachbar Geometrie Fix
		/// <summary>
		/// For each part with more than two connections on this Teilstrecke, collects the external
		/// connection it has in every Teilstrecke sharing it, with that Teilstrecke's pipe. Entries
		/// for this Teilstrecke itself and for Teilstrecken without a pipe are dropped.
		/// </summary>
		private IEnumerable<AnschlussGeometrieDaten> ErmittleGeometrieDatenVerwandterAnschlüsseInNachbarTeilstrecken(Teilstrecke aktuelleTeilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke)
		{
			var result = new List<AnschlussGeometrieDaten>();

			var multibleMultiundOnBauteile = aktuelleTeilstrecke.Bauteile.Where(b => b.Anschlüsse.Length>2).ToArray();

			for (int i = 0; i < multibleMultiundOnBauteile.Length; i++)
			{
				var bauteil = multibleMultiundOnBauteile[i];
				// Example: a tee on A also held by B at the start node and C at the end node
				// yields entries for A, B and C where GetExternenAnschluss returns a connection.
				// The final filter then removes A. Each entry captures its geometry when it is
				// created here.
				var anschlussDaten = BestimmeGemeinsameTeilstrecken(bauteil, aktuelleTeilstrecke).Select(teilstrecke => new { teilstrecke, anschluss = teilstrecke.GetExternenAnschluss(bauteil) }).Where(a => a.anschluss != null).Select(a => new AnschlussGeometrieDaten(a.anschluss, a.teilstrecke, a.teilstrecke == dimensionierungsVorgänger ? rohrVonVorgängerTeilstrecke : a.teilstrecke.Rohr)).ToArray();

				result.AddRange(anschlussDaten);
			}

			return result.Where(aa => aa.Teilstrecke != aktuelleTeilstrecke && aa.Rohr != null);
		}

		/// <summary>
		/// Re-adds adapters only on neighbour connections whose geometry no longer equals the
		/// snapshot and which now have no adapters at all. Each call targets just that one
		/// connection and the neighbour's recorded pipe.
		/// </summary>
		private void RestoreAdapterInNachbarTeilstrecken(IRohrfolgeErmittler rohrfolgeErmittler, AnschlussGeometrieDaten[] alteAnschlussDaten)
		{
			foreach (var anschlussDaten in alteAnschlussDaten)
			{
				if (!Equals(anschlussDaten.AlteGeometrieDaten, anschlussDaten.Anschluss.GeometrieDaten) && !anschlussDaten.Anschluss.Adapters.Any())
				{
					_bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, anschlussDaten.Anschluss.Einbauteil, anschlussDaten.Teilstrecke, null, anschlussDaten.Rohr, new[] { anschlussDaten.Anschluss });
				}
			}
		}

		/// <summary>
		/// Pairs a connection with its Teilstrecke, pipe and the geometry it had when the pair was
		/// created.
		/// </summary>
		private class AnschlussGeometrieDaten
		{
			public AnschlussGeometrieDaten(Anschluss anschluss, Teilstrecke teilstrecke, IRohr rohr)
			{
				Anschluss = anschluss;
				AlteGeometrieDaten = Anschluss.GeometrieDaten;
				Teilstrecke = teilstrecke;
				Rohr = rohr;
			}

			public Anschluss Anschluss { get; }

			public IRohr Rohr { get; }

			public Teilstrecke Teilstrecke { get; }

			public IGeometrieAnschlussDaten AlteGeometrieDaten { get; }

			public override string ToString()
				=> $"{Teilstrecke}-{Anschluss}-{Rohr}. Alte Geometrie: {AlteGeometrieDaten}";
		}
		#endregion

		#region Verzweigung

		/// <summary>
		/// For each three-way branch on the Teilstrecke, the pipes of all three Teilstrecken
		/// meeting at it are collected. The branch product is cleared when any pipe is missing and
		/// is otherwise determined by the branch rule.
		/// </summary>
		protected internal virtual void BestimmeVerzweigungsBauteilProdukte(IRohrfolgeErmittler rohrfolgeErmittler,
			Teilstrecke aktuelleTeilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke)
		{
			var multiwegBauteile = aktuelleTeilstrecke.Bauteile.OfType<VerzweigungMit3Anschlüssen>().ToArray();
			foreach (var multiwegBauteil in multiwegBauteile)
			{
				Teilstrecke[] teilstrecken = BestimmeGemeinsameTeilstrecken(multiwegBauteil, aktuelleTeilstrecke);

				// A branch shared by more or fewer than three Teilstrecken is left as it is,
				// neither cleared nor sized.
				if (teilstrecken.Length != 3)
					continue;

				var rohre = new IRohr[3];

				for (var i = 0; i < 3; i++)
				{
					var ts = teilstrecken[i];
					IRohr rohr = ts.Rohr;

					// The predecessor always contributes the override pipe. A Teilstrecke that has
					// no pipe yet also borrows it, but only when the predecessor itself contains
					// this branch.
					if (ts == dimensionierungsVorgänger)
						rohr = rohrVonVorgängerTeilstrecke;
					else if (rohr == null && dimensionierungsVorgänger != null && dimensionierungsVorgänger.Bauteile.Contains<IRohrnetzBauteil>(multiwegBauteil))
						rohr = rohrVonVorgängerTeilstrecke;

					rohre[i] = rohr;
				}

				if (rohre.Any(r => r == null))
				{
					multiwegBauteil.ClearArtikel();
				}
				else
				{
					// Segments keep the order from BestimmeGemeinsameTeilstrecken, so the current
					// Teilstrecke is always first.
					_verzweigungsBauteilAuslegungsRegel.BestimmeVerzweigungsProdukt(rohrfolgeErmittler,
						new[]
						{
							new VerzweigungsSegmentDetails(teilstrecken[0], multiwegBauteil, rohre[0]),
							new VerzweigungsSegmentDetails(teilstrecken[1], multiwegBauteil, rohre[1]),
							new VerzweigungsSegmentDetails(teilstrecken[2], multiwegBauteil, rohre[2])
						},
						3
					);
				}
			}
		}

		/// <summary>
		/// Returns the given Teilstrecke first, then Teilstrecken at its start node and then at its
		/// end node that contain the part. Distinct removes one that is found at both nodes. The
		/// given Teilstrecke is included even if it does not contain the part. A null part gives an
		/// empty array.
		/// </summary>
		protected static Teilstrecke[] BestimmeGemeinsameTeilstrecken(IRohrnetzBauteil hauptBauteil, Teilstrecke teilstrecke)
		{
			if (hauptBauteil == null)
				return Array.Empty<Teilstrecke>();

			Teilstrecke[] result = new[] { teilstrecke };

			Teilstrecke[] teilstreckenAnStartknoten = teilstrecke.StartNode.Teilstrecken.Except(result).Where(ts => ts.Bauteile.Contains(hauptBauteil)).ToArray();

			Teilstrecke[] teilstreckenAnEndknoten = teilstrecke.EndNode.Teilstrecken.Except(result).Where(ts => ts.Bauteile.Contains(hauptBauteil)).ToArray();

			return result.Concat(teilstreckenAnStartknoten).Concat(teilstreckenAnEndknoten).Distinct().ToArray();
		}
		#endregion

		#region TeilstreckenReduzierstück

		/// <summary>
		/// Works only when the predecessor is the single incoming or the single outgoing
		/// Teilstrecke; otherwise no reducers change. Reducers are always computed in flow
		/// direction and stored on the upstream side.
		/// </summary>
		protected internal virtual void ErmittleTeilstreckenReduzierstücke(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke)
		{
			if (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() == 1 &&
				teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Single() == dimensionierungsVorgänger)
			{
				// Predecessor upstream: its reducers toward this Teilstrecke are stored on it, and
				// this Teilstrecke's own reducers are cleared.
				Reduzierstück[] reduzierStücke = _teilstreckenAdapterErmittlungsRegel.ErmittleReduzierStückeInFließrichtung(rohrfolgeErmittler, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke, teilstrecke, teilstrecke.Rohr).ToArray();

				dimensionierungsVorgänger.SetzeTeilstreckenReduzierStücke(reduzierStücke);
				teilstrecke.SetzeTeilstreckenReduzierStücke(Array.Empty<Reduzierstück>());
			}
			else if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Count() == 1 &&
					 teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Single() == dimensionierungsVorgänger)
			{
				// Predecessor downstream: the reducers go on this Teilstrecke, and the
				// predecessor's reducers stay untouched.
				Reduzierstück[] reduzierStücke = _teilstreckenAdapterErmittlungsRegel.ErmittleReduzierStückeInFließrichtung(rohrfolgeErmittler, teilstrecke, teilstrecke.Rohr, dimensionierungsVorgänger, rohrVonVorgängerTeilstrecke).ToArray();

				teilstrecke.SetzeTeilstreckenReduzierStücke(reduzierStücke);
			}
		}

		#endregion

		#region Winkel

		/// <summary>
		/// Only these five symbols can be looked up; passing another symbol makes the indexer throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<EinzelwiderstandsKurzzeichen, int> WinkelMapping =
			new Dictionary<EinzelwiderstandsKurzzeichen, int>
			{
				{EinzelwiderstandsKurzzeichen.W45, 45},
				{EinzelwiderstandsKurzzeichen.W90, 90},
				{EinzelwiderstandsKurzzeichen.W15, 15},
				{EinzelwiderstandsKurzzeichen.W30, 30},
				{EinzelwiderstandsKurzzeichen.W70, 70},
			};

		/// <summary>
		/// The base version fits only the 45° and 90° parts; overrides can add the other mapped
		/// angles.
		/// </summary>
		protected virtual void SetWinkelDaten(Teilstrecke teilstrecke,
			MultiWinkelBauteil[] multiWinkelBauteile, Produktfolge rohrfolge)
		{
			SetWinkelDaten(teilstrecke, multiWinkelBauteile, EinzelwiderstandsKurzzeichen.W45, rohrfolge);
			SetWinkelDaten(teilstrecke, multiWinkelBauteile, EinzelwiderstandsKurzzeichen.W90, rohrfolge);
		}

		protected void SetWinkelDaten(Teilstrecke teilstrecke,
			MultiWinkelBauteil[] multiWinkelBauteile, EinzelwiderstandsKurzzeichen einzelwiderstandsKurzzeichen, Produktfolge rohrfolge)
		{
			// SingleOrDefault throws if two multi-angle parts on the Teilstrecke have the same
			// angle.
			MultiWinkelBauteil winkelBauteil = multiWinkelBauteile.SingleOrDefault(w => w.Merkmale.WinkelInGrad == WinkelMapping[einzelwiderstandsKurzzeichen]);

			if (winkelBauteil == null) return;

			// Cleared before the count check, so a part with count zero ends up with no product
			// and empty rule text.
			winkelBauteil.ClearArtikel();
			winkelBauteil.AngewandteAuslegungsRegeln = "";

			if (winkelBauteil.Merkmale.BauteilAnzahl == 0)
				return;

			// Searched by the pipe's outlet and inlet and the symbol, among the products of the
			// sequence; null means no matching fitting.
			IFormstückMit2Anschlüssen winkel = ProductServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>(teilstrecke.Rohr.Ausgang, teilstrecke.Rohr.Eingang, einzelwiderstandsKurzzeichen, rohrfolge.Produkte);
			if (winkel is null)
			{
				// The text is chosen by asking IsZetaWertObligatory with no product; the base
				// always answers true and so picks the variant that continues with zeta value 0.
				var ex = new InvalidTeilstreckenException(teilstrecke,
					IsZetaWertObligatory(winkelBauteil, null)
						? DitaTextFactory.EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(
							$"{winkelBauteil.Merkmale.WinkelInGrad}°", teilstrecke.Rohr.Nennweite.ToString())
						: DitaTextFactory.EsWurdeKeinPassenderWinkelGefunden(
							$"{winkelBauteil.Merkmale.WinkelInGrad}°", teilstrecke.Rohr.Nennweite.ToString()));

				MessageCollection.Add(ex);
			}
			else
			{
				var zetaWert = winkel.TryGetZetaWert();
				// A missing zeta value only blocks the fitting when it is obligatory; otherwise
				// the fitting is applied without one.
				if (!zetaWert.HasValue && IsZetaWertObligatory(winkelBauteil, winkel))
				{
					var e = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(teilstrecke.Rohr.Nennweite.ToString()));

					MessageCollection.Add(e);
				}
				else
				{
					winkelBauteil.SetProdukt(winkel);
					winkelBauteil.AngewandteAuslegungsRegeln = Hydraulic.GetGrundBauteilInTeilstreckenNennweite("Winkel");
					// Connection geometry is replaced with the fitting's own data.
					winkelBauteil.Anschluss1.GeometrieDaten = winkel.Anschluss1;
					winkelBauteil.Anschluss2.GeometrieDaten = winkel.Anschluss2;
				}
			}
		}

		/// <summary>
		/// Base treats the zeta value as always obligatory; overrides can relax this per part or
		/// product.
		/// </summary>
		protected virtual bool IsZetaWertObligatory(IBauteilMitProdukt bauteil, IProdukt produkt)
			=> true;

		#endregion

		#region Produkt Ermittlung
		/// <summary>
		/// For each part of the requested type whose main part needs a sized product, its rule text
		/// is reset and the product determined. The callback then receives the part itself, not the
		/// main part, and only on success. The three caught exception types become an
		/// InvalidBauteilException message; any other exception propagates. A main part shared by
		/// several parts is determined once per part.
		/// </summary>
		protected void ErmittleBauteilProdukte<TBauteilTyp>(Teilstrecke teilstrecke, Action<TBauteilTyp> onProduktErmittelt)
			where TBauteilTyp : IBauteilMitZuDimensionierendemProdukt
		{
			foreach (var einbauteil in teilstrecke.Einbauteile.OfType<TBauteilTyp>())
			{
				if (einbauteil.HauptBauteil is IBauteilMitZuDimensionierendemProdukt hauptBauteil)
				{
					hauptBauteil.AngewandteAuslegungsRegeln = string.Empty;
					Exception exception = null;
					try
					{
						ErmittleProdukt(hauptBauteil, teilstrecke);
						onProduktErmittelt?.Invoke(einbauteil);
					}
					catch (ProduktFolgeNotFoundException ex)
					{
						exception = ex;
					}
					catch (ProduktNotFoundException ex)
					{
						exception = ex;
					}
					catch (InvalidProductDataException ex)
					{
						exception = ex;
					}

					if (exception != null)
						MessageCollection.Add(new InvalidBauteilException(hauptBauteil, DitaTextFactory.KeinePassendeArmaturInNennweiteGefunden(hauptBauteil.DisplayName, teilstrecke.Rohr.Nennweite.ToString(), exception.Message)));
				}
			}
		}

		/// <summary>
		/// Sizes from the pipe's nominal diameter, the medium and the fluid temperature of the
		/// Teilstrecke.
		/// </summary>
		protected virtual void ErmittleProdukt(IBauteilMitZuDimensionierendemProdukt bauteil, Teilstrecke teilstrecke)
			=> ProduktErmittlungsRegel.ErmittleProdukt(bauteil, teilstrecke.Rohr.Nennweite,
				teilstrecke.Medium, teilstrecke.FluidTemperatur, true);

		#endregion
	}
}

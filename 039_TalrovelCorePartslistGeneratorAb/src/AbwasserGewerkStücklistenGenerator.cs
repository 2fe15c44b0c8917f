/*
 * Extends the generic trade parts-list generator with two wastewater steps. Before a list is
 * built, PrepareErzeugeStückliste runs TstückAbzweigSetIdErmittlungsRegel over the design result
 * and caches a map from T-pieces to shared branch-set ids. While dynamic properties are gathered
 * per component, each T-piece found in that map gets an AbzweigSetId entry. The flag function is
 * read on every length request and chooses the pipe length per section. It either takes the base
 * length or subtracts the connection spacings of the section's fittings from the section length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Partslist.Generator.Abwasser
{
	public class AbwasserGewerkStücklistenGenerator : GewerkStücklistenGenerator
	{
		private const string AbzweigSetIdPropertyName = "AbzweigSetId";
		private readonly Func<bool> _materialauszugMitÜbermessenenLängenFunc;
		/// <summary>
		/// Assigned only in PrepareErzeugeStückliste, so that call must come before
		/// OnAddDynamicPropertiesFürBauteil reads it.
		/// </summary>
		private IDictionary<AbwasserTstück, string> _tstückAbzweigSetIds;

		public override String ToString() => "AbwasserGewerkStücklistenGenerator";

		public AbwasserGewerkStücklistenGenerator(Func<IRohrfolgeProvider> rohrfolgeProviderFunc, IUnfilteredProductData productData, Func<IDefaultValueProvider> defaultValueProviderFactory, Func<bool> materialauszugMitÜbermessenenLängenFunc)
			: base(rohrfolgeProviderFunc, productData, defaultValueProviderFactory, materialauszugMitÜbermessenenLängenFunc)
		{
			_materialauszugMitÜbermessenenLängenFunc = materialauszugMitÜbermessenenLängenFunc;
		}

		protected override void PrepareErzeugeStückliste(Hydraulic.Model.IAuslegungsErgebnis ergebnis)
		{
			base.PrepareErzeugeStückliste(ergebnis);

			var tstückAbzweigSetIdErmittlungsRegel = new TstückAbzweigSetIdErmittlungsRegel();
			// The cast requires a wastewater design result; any other IAuslegungsErgebnis raises
			// InvalidCastException here.
			_tstückAbzweigSetIds = tstückAbzweigSetIdErmittlungsRegel.ErmittleAbzweigSetIds((IAbwasserAuslegungsErgebnis)ergebnis);
		}

		protected override void OnAddDynamicPropertiesFürBauteil(IMaterialListenBauteil bauteil, Teilstrecke teilstrecke,
			Dictionary<string, string> dynamicProperties)
		{
			base.OnAddDynamicPropertiesFürBauteil(bauteil, teilstrecke, dynamicProperties);

			if (bauteil is AbwasserTstück abwasserTstück &&
				_tstückAbzweigSetIds.TryGetValue(abwasserTstück, out var result))
			{
				// Add is used, so the key must not already be present after the base call.
				dynamicProperties.Add(AbzweigSetIdPropertyName, result);
			}
		}

		protected override Länge ErmittleTeilstreckenRohrLänge(Teilstrecke teilstrecke)
		{
			// Read on each call, so a changed setting affects the next section measured.
			if (_materialauszugMitÜbermessenenLängenFunc())
			{
				return base.ErmittleTeilstreckenRohrLänge(teilstrecke);
			}

			return ErmittleTeilstreckenLängeOhneEinbauteilLängen(teilstrecke);
		}

		/// <summary>
		/// Sums the connection spacing of each two-port fitting times its quantity and subtracts
		/// the total from the section length. For example, a 2 m section with one fitting of
		/// spacing 0.1 m and a MultiZetaWertBauteil of quantity 2 and spacing 0.15 m gives 2 − (0.1
		/// + 0.3) = 1.6 m.
		/// </summary>
		private Länge ErmittleTeilstreckenLängeOhneEinbauteilLängen(Teilstrecke teilstrecke)
		{
			var längeGesamtEinbauteile = Länge.Zero;
			foreach (var einbauteil in teilstrecke.Einbauteile.OfType<BauteilMitZweiAnschlüssen>())
			{
				// Pipe segments are the measured pipe itself, and fittings without a product offer
				// no spacing data.
				if (einbauteil is PipeSegment || einbauteil.HauptBauteil.Produkt == null)
				{
					continue;
				}

				if (einbauteil.HauptBauteil.Produkt is IProduktMitAnschlussAbständen produktMitAnschlussAbständen)
				{
					// Quantity defaults to one; only a MultiZetaWertBauteil supplies its own, and
					// a zero or negative quantity adds nothing.
					double menge = 1.0;
					if (einbauteil.HauptBauteil is MultiZetaWertBauteil multiZetaWertBauteil)
					{
						menge = multiZetaWertBauteil.Menge;
					}

					if (menge > 0)
					{
						// The spacing depends on the pair of connection geometries; a product with
						// no value for that pair contributes nothing.
						var abstand = produktMitAnschlussAbständen.TryGetAbstand(einbauteil.Anschluss1.GeometrieDaten,
							einbauteil.Anschluss2.GeometrieDaten);
						if (abstand.HasValue)
						{
							längeGesamtEinbauteile += abstand.Value * menge;
						}
					}
				}
			}

			// When fittings fill the section or more, the result is zero instead of a negative
			// length.
			if (teilstrecke.Länge > längeGesamtEinbauteile)
			{
				return teilstrecke.Länge - längeGesamtEinbauteile;
			}

			return Länge.Zero;
		}
	}
}

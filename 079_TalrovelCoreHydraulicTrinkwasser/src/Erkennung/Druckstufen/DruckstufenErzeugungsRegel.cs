/*
 * Turns flow paths into pressure zones, one for each start fitting. Flow paths are grouped by the
 * fitting they begin at. Each group that does not begin at an IStartBauteil is merged into the one
 * start group its last segment touches. Every start group is then checked to contain an
 * IPwcPwhEntnahmeFließweg, and each one becomes a numbered zone. The steps must run in this order,
 * because merging grows the segment lists that later merges and the check depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen
{
	/// <summary>
	/// Sammelt Fließwege und aus ihnen erkundete Druckstufen. 
	/// </summary>
	internal class DruckstufenErzeugungsRegel
	{
		/// <summary>
		/// Erzeugt die Druckstufen.
		/// </summary>
		/// <param name="fließwege">Die Fließwege.</param>
		public IEnumerable<Druckstufe> ErzeugeDruckstufen(IEnumerable<ITrinkwasserFließweg> fließwege)
		{
			var fließWegGruppen = GruppiereFließwegeNachAnfangsEinbauteilen(fließwege).ToArray();
			var startBauteilGruppen = ErweitereStartBauteilGruppenUmZirkulationsFließwege(fließWegGruppen).ToArray();
			ValidiereStartBauteilGruppen(startBauteilGruppen);
			var druckstufen = ErzeugeDruckstufen(startBauteilGruppen).ToArray();
		
			return druckstufen;
		}

		private IEnumerable<FließwegGruppe> GruppiereFließwegeNachAnfangsEinbauteilen(IEnumerable<ITrinkwasserFließweg> fließwege)
		{
			// GroupBy keys on the fitting instance. OrderBy is stable, so groups of equal priority
			// keep the order in which their fitting first appeared.
			return fließwege.GroupBy(BestimmeAnfangsEinbauteil).Select(gruppe => new FließwegGruppe(gruppe.Key, gruppe)).OrderBy(GetPriority);
		}

		private int GetPriority(FließwegGruppe gruppe)
		{
			// Start-fitting groups get 1, groups whose fitting's main part is a KaltwasserKühler
			// get 2, and all others int.MaxValue, so the merge loop handles KaltwasserKühler
			// groups before the rest.
			if (gruppe.GruppierungsEinbauteil is IStartBauteil)
			{
				return 1;
			}

			var kwkh = (gruppe.GruppierungsEinbauteil as RohrnetzBauteil)?.HauptBauteil as KaltwasserKühler;
			if (kwkh != null)
			{
				return 2;
			}

			return int.MaxValue;
		}

		private Einbauteil BestimmeAnfangsEinbauteil(ITrinkwasserFließweg fließweg)
		{
			// PWH and PWH_C paths that begin in their own medium (at a heater) use the last
			// non-generated fitting of the first segment, KaltwasserZirkulation the last of the last
			// segment, and any other path (also a PWH path from the house connection through its
			// heater) the first of the first segment. First and Last throw if a path has no segments
			// or only generated parts.
			if ((fließweg.Medium == Medium.PWH || fließweg.Medium == Medium.PWH_C) && fließweg.Teilstrecken.First().Medium == fließweg.Medium)
			{
				return fließweg.Teilstrecken.First().Einbauteile.Last(e => !e.HauptBauteil.IstGeneriertesBauteil);
			}

			if (fließweg.Medium == Medium.KaltwasserZirkulation)
			{
				return fließweg.Teilstrecken.Last().Einbauteile.Last(e => !e.HauptBauteil.IstGeneriertesBauteil);
			}

			return fließweg.Teilstrecken.First().Einbauteile.First(e => !e.HauptBauteil.IstGeneriertesBauteil);
		}

		private IEnumerable<FließwegGruppe> ErweitereStartBauteilGruppenUmZirkulationsFließwege(FließwegGruppe[] fließwegGruppen)
		{
			// Only groups keyed by an IStartBauteil become zones; every other group must be
			// absorbed into exactly one of them.
			var startBauteilGruppen = fließwegGruppen.Where(g => g.GruppierungsEinbauteil is IStartBauteil).ToArray();

			foreach (var startBauteilGruppe in fließwegGruppen.Where(g => !(g.GruppierungsEinbauteil is IStartBauteil)))
			{
				// The last of the group's distinct segments serves as the point where the group
				// must attach to a start group.
				var anbindePunktTeilstrecke = startBauteilGruppe.Teilstrecken.Last();
				// A start group matches if any of its segments touches either node of that
				// segment. Start groups grow as earlier groups merge in, so a later group can
				// attach through segments added by an earlier one.
				var zugehörigeStartBauteilGruppe = startBauteilGruppen.Where(sg => sg.IsConnectedTo(anbindePunktTeilstrecke)).ToArray();

				// Exactly one match is required: none means the paths belong to no zone, two or
				// more mean they span several zones. In either case the group's first flow path is
				// reported.
				if (zugehörigeStartBauteilGruppe.Length != 1)
				{
					var fließweg = startBauteilGruppe.Fließwege.First();

					if (zugehörigeStartBauteilGruppe.Length == 0)
					{
						throw new InvalidFließwegException(fließweg, DitaTextFactory.DerFliesswegKannKeinerDruckstufeZugeordnetWerden());
					}

					throw new InvalidFließwegException(fließweg, DitaTextFactory.UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe());
				}

				zugehörigeStartBauteilGruppe.Single().ErweitereGruppe(startBauteilGruppe.Fließwege);
			}

			// Merged groups are not returned themselves; their paths now live inside the start
			// groups.
			return startBauteilGruppen;
		}

		private void ValidiereStartBauteilGruppen(IEnumerable<FließwegGruppe> startBauteilGruppen)
		{
			foreach (var startBauteilGruppe in startBauteilGruppen)
			{
				var pwcPwhFließwege = startBauteilGruppe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>();

				// A start group without any IPwcPwhEntnahmeFließweg is rejected; the exception
				// names the fitting's main part, or null when the fitting is not a
				// RohrnetzBauteil.
				if (!pwcPwhFließwege.Any())
				{
					throw new InvalidBauteilException((startBauteilGruppe.GruppierungsEinbauteil as RohrnetzBauteil)?.HauptBauteil, DitaTextFactory.UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein());
				}
			}
		}

		/// <summary>
		/// Erzeugt die eigentlichen Druckstufen.
		/// </summary>
		/// <param name="startBauteilGruppen">Die Startbauteilgruppen.</param>
		private IEnumerable<Druckstufe> ErzeugeDruckstufen(IEnumerable<FließwegGruppe> startBauteilGruppen)
		{
			var druckstufen = new List<Druckstufe>();
			var countNr = 0;

			foreach (var gruppe in startBauteilGruppen)
			{
				countNr++;
				// The cast holds because only start groups reach this method; numbers follow group
				// order, so the first group gets 1 and the second gets 2.
				druckstufen.Add(new Druckstufe((IStartBauteil) gruppe.GruppierungsEinbauteil, gruppe.Fließwege, countNr));
			}

			return druckstufen;
		}

		private class FließwegGruppe
		{
			public Einbauteil GruppierungsEinbauteil { get; }

			public ITrinkwasserFließweg[] Fließwege { get; private set; }

			public Teilstrecke[] Teilstrecken { get; private set; }

			public FließwegGruppe(Einbauteil gruppierungsEinbauteil, IEnumerable<ITrinkwasserFließweg> fließwege)
			{
				GruppierungsEinbauteil = gruppierungsEinbauteil;
				ErweitereGruppe(fließwege);
			}

			public void ErweitereGruppe(IEnumerable<ITrinkwasserFließweg> fließwege)
			{
				// On the call from the constructor Fließwege is still null and is simply set to
				// the given paths; later calls append to it.
				Fließwege = (Fließwege?.Concat(fließwege) ?? fließwege).ToArray();
				// The segment list is rebuilt from all paths and deduplicated in first-seen order,
				// so paths [s1, s2] and [s1, s3] give [s1, s2, s3].
				Teilstrecken = Fließwege.SelectMany(fw => fw.Teilstrecken).Cast<Teilstrecke>().Distinct().ToArray();
			}

			public bool IsConnectedTo(Teilstrecke teilstrecke)
			{
				// True when any segment of the group touches the start or end node of the given
				// segment.
				return Teilstrecken.Any(ts => ts.IsConnectedTo(teilstrecke.StartNode) || ts.IsConnectedTo(teilstrecke.EndNode));
			}
		}
	}
}

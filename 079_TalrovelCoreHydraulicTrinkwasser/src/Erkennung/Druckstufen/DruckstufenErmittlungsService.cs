/*
 * Builds the pressure zones for a set of flow paths and ring pipes by calling three injected rules
 * in a fixed order: creation, then the predecessor and successor calculation, then sorting. All
 * three work on one shared array of zones. The sorted zones are renumbered from 1. Every ring pipe
 * is then handed to one zone, and the method throws if any ring pipe is left over.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen
{
	/// <summary>
	/// Ein Trinkwasser-Druckstufenermittlungsdienst.
	/// </summary>
	internal class DruckstufenErmittlungsService : IDruckstufenErmittlungsService
	{
		private readonly DruckstufenErzeugungsRegel _druckstufenErzeugungsRegel;
		private readonly DruckstufenVorgängerNachfolgerBerechnungsRegel _druckstufenVorgängerNachfolgerBerechnungsRegel;
		private readonly DruckstufenSortierungsRegel _druckstufenSortierungsRegel;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="DruckstufenErmittlungsService" /> Klasse.
		/// </summary>
		/// <param name="druckstufenErzeugungsRegel">Eine Trinkwasser-Druckstufen-Erkennungsregel.</param>
		/// <param name="druckstufenVorgängerNachfolgerBerechnungsRegel">Die Vorgängerberechnungsregel.</param>
		/// <param name="druckstufenSortierungsRegel">Die Sortierungsregel.</param>
		public DruckstufenErmittlungsService(DruckstufenErzeugungsRegel druckstufenErzeugungsRegel, DruckstufenVorgängerNachfolgerBerechnungsRegel druckstufenVorgängerNachfolgerBerechnungsRegel, DruckstufenSortierungsRegel druckstufenSortierungsRegel)
		{
			_druckstufenErzeugungsRegel = druckstufenErzeugungsRegel;
			_druckstufenVorgängerNachfolgerBerechnungsRegel = druckstufenVorgängerNachfolgerBerechnungsRegel;
			_druckstufenSortierungsRegel = druckstufenSortierungsRegel;
		}
		
		/// <summary>
		/// Ermittelt die Druckstufen der angegebenen Trinkwasser-Fließwege und Ringleitungen.
		/// </summary>
		/// <param name="fließwege">Die Trinkwasser-Fließwege.</param>
		/// <param name="ringleitungen">Die Ringleitungen.</param>
		/// <param name="rohrOptions">Die Rohroptionen.</param>
		/// <returns>Eine Aufzählung von Druckstufen.</returns>
		public IEnumerable<IDruckstufe> ErmittleDruckstufen(IEnumerable<ITrinkwasserFließweg> fließwege, IEnumerable<Ringleitung> ringleitungen, RohrOptions rohrOptions)
		{
			// Held in an array so that the predecessor step, the sort and the ring pipe loop all
			// act on the same zone objects rather than running creation again.
			var druckstufenVonFließwegen = _druckstufenErzeugungsRegel.ErzeugeDruckstufen(fließwege).ToArray();
			_druckstufenVorgängerNachfolgerBerechnungsRegel.BerechneVorgängerUndNachfolger(druckstufenVonFließwegen);
			// OfType keeps only elements that are Druckstufe, whose Nummer can be set; this array
			// holds the zones in the order the sorting rule returns.
			var druckstufen = _druckstufenSortierungsRegel.SortiereDruckstufen(druckstufenVonFließwegen).OfType<Druckstufe>().ToArray();
			// Numbering must follow the sort, so the final numbers reflect sorted order rather
			// than creation order.
			PasseDruckstufenNummerierungAn(druckstufen);
			// Working list of ring pipes not yet claimed by any zone; it shrinks as each zone
			// takes its share.
			var unzugeordneteRingleitungen = ringleitungen.ToArray();

			foreach (var druckstufe in druckstufenVonFließwegen)
			{
				// Each zone only sees the ring pipes still unclaimed, so a zone earlier in this
				// loop wins any ring pipe that a later zone could also claim.
				druckstufe.BerechneRingleitungen(unzugeordneteRingleitungen);
				// Except also drops duplicate entries, so a ring pipe listed twice is removed
				// completely once it is claimed.
				unzugeordneteRingleitungen = unzugeordneteRingleitungen.Except(druckstufe.Ringleitungen).ToArray();
			}

			// With no ring pipes passed in this never throws; otherwise only the first leftover
			// ring pipe is named in the exception.
			if (unzugeordneteRingleitungen.Any())
			{
				throw new InvalidRingleitungException(unzugeordneteRingleitungen.First(), DitaTextFactory.RingleitungOhneZugehoerigeDruckstufe());
			}

			// Returns the sorted, renumbered array, not the creation-order array used in the loop
			// above.
			return druckstufen;
		}
		/// <summary>
		/// Passt die Nummerierung an.
		/// </summary>
		/// <param name="druckstufen">Die Druckstufen.</param>
		private void PasseDruckstufenNummerierungAn(IEnumerable<Druckstufe> druckstufen)
		{
			// Numbers follow enumeration order starting at 1, so three zones get 1, 2 and 3,
			// overwriting any number they held before.
			var nr = 0;

			foreach (var druckstufe in druckstufen)
			{
				nr++;
				druckstufe.Nummer = nr;
			}
		}
	}
}

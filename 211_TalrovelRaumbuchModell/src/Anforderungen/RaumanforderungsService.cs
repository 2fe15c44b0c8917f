/*
 * Links requirements to rooms. A room stores only requirement ids, and this service resolves them
 * through the repository that is passed in. Adding a requirement rejects a second requirement of
 * the same concrete type in the same room. Removing a requirement delegates directly to the room.
 */
using System;
using System.Linq;
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class RaumanforderungsService : Service
	{
		public void EntferneAnforderungVonRaum(Raum raum, Guid raumanforderungsId)
		{
			raum.EntferneRaumanforderungsId(raumanforderungsId);
		}

		public Raumanforderung[] ErmittleRaumanforderungenFürRaum(Raum raum, RaumanforderungsRepository raumanforderungsRepository)
		{
			// Resolves each id the room holds through Find, in the room's order.
			return raum.RaumanforderungsIds.Select(raumanforderungsRepository.Find).ToArray();
		}

		public void FügeDemRaumAnforderungHinzu(Raum raum, Raumanforderung raumanforderung, RaumanforderungsRepository raumanforderungsRepository)
		{
			// Uses only the Id of the object passed in. The requirement is then looked up again in
			// the repository.
			FügeDemRaumAnforderungHinzu(raum, raumanforderung.Id, raumanforderungsRepository);
		}

		public void FügeDemRaumAnforderungHinzu(Raum raum, Guid raumanforderungsId, RaumanforderungsRepository raumanforderungsRepository)
		{
			var neueRaumanforderung = raumanforderungsRepository.Find(raumanforderungsId);
			var neueRaumanforderungType = neueRaumanforderung.GetType();
			var vorhandenerInstallationszug = ErmittleRaumanforderungenFürRaum(raum, raumanforderungsRepository);
			// Compares exact runtime types. For example, a room that already has a Nutzung throws
			// here when a second Nutzung is added, whatever its settings.
			if (vorhandenerInstallationszug.Any(a => a.GetType() == neueRaumanforderungType)) {
				throw new InvalidOperationException("Der Raum enthält bereits eine Anforderung vom Typ '" + neueRaumanforderungType.Name + "'");
			}

			raum.FügeRaumanforderungsIdHinzu(neueRaumanforderung.Id);
		}
	}
}

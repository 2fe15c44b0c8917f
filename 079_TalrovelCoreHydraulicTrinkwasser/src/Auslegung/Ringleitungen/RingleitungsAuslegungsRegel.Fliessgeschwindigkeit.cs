using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
	internal partial class RingleitungsAuslegungsRegel
	{
		/// <summary>
		/// Checks the mean flow velocity of every ring section (design case) against its maximum. When
		/// a section is too fast, neueMinRohrGröße is the smallest offered pipe that keeps the
		/// velocity (the largest offered one if none does) and the reason is added to the texts. When
		/// all sections pass, neueMinRohrGröße is the next larger offered pipe of the through
		/// section, or null when there is none.
		/// </summary>
		private bool SindFließgeschwindigkeitenOk(Ringleitung ringleitung, Dictionary<Teilstrecke, IRohr[]> verfügbareRingleitungsRohre,
			TrinkwasserDimensionierungsOptionen optionen, List<string> ringGrößenVergrößerung, out IRohr neueMinRohrGröße)
		{
			neueMinRohrGröße = null;
			var ok = true;
			foreach (var ts in ringleitung.AlleTeilstrecken)
			{
				if (ts.Rohr == null || !verfügbareRingleitungsRohre.TryGetValue(ts, out var rohre) || !rohre.Any()) continue;
				var volumenstrom = ts.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom ?? Volumenstrom.Zero;
				var maximum = _fließgeschwindigkeitsErmittlungsRegel.ErmittleMaximaleFließgeschwindigkeit(ts, null, optionen, out FließgeschwindigkeitenDimensionierungsGrund _);
				if (BerechneFließgeschwindigkeit(ts.Rohr, volumenstrom) <= maximum) continue;

				ok = false;
				var rohr = rohre.FirstOrDefault(r => BerechneFließgeschwindigkeit(r, volumenstrom) <= maximum) ?? rohre.Last();
				if (neueMinRohrGröße == null || neueMinRohrGröße.IstRohrKleiner(rohr))
				{
					neueMinRohrGröße = rohr;
				}
			}

			if (!ok)
			{
				ringGrößenVergrößerung.Add(this.BerechneRingleitungsBeschreibung(ringleitung)
					+ ": " + $"Rohr-Größe auf DN {neueMinRohrGröße.Nennweite} erhöht, "
					+ "weil die Fließgeschwindigkeit zu groß war.");
				return false;
			}

			var durchgangsRohr = ringleitung.DurchgangsTeilstrecke.Rohr;
			if (durchgangsRohr != null && verfügbareRingleitungsRohre.TryGetValue(ringleitung.DurchgangsTeilstrecke, out var durchgangsRohre))
			{
				neueMinRohrGröße = durchgangsRohre.FirstOrDefault(r => durchgangsRohr.IstRohrKleiner(r));
			}
			return true;
		}

		private static StrömungsGeschwindigkeit BerechneFließgeschwindigkeit(IRohr rohr, Volumenstrom volumenstrom)
		{
			var d = rohr.Innendurchmesser.InSiBasisEinheiten;
			return StrömungsGeschwindigkeit.FromMeterProSec(Math.Abs(volumenstrom.InM3ProSec) / (Math.PI * d * d / 4));
		}
	}
}

/*
 * Narrows the pipes still available to segments that border end-of-line flow paths. Each end
 * path's first segment acts as the reference pipe. For return paths the candidates are the
 * branches leaving the upstream nodes; otherwise they are the incoming segments. Only candidates
 * without a pipe yet are changed, through the inherited TryReduziereVerfügbareRohre. After any
 * change, the monotonic-taper check reruns on the remaining chains.
 */
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.NennweitenErmittlung
{
	public class ÜbergangAufEndständigenFließwegÜberprüfungsRegel : VerfügbareRohreKorrekturRegel
	{
		readonly IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;

		public ÜbergangAufEndständigenFließwegÜberprüfungsRegel(IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel)
		{
			_verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
		}
		
		/// <summary>
		/// Returns true when at least one candidate's available pipes were reduced.
		/// </summary>
		public bool KorrigiereNennweitenVergrößerungen(IEnumerable<IThermischeZirkulationsAnlage> zirkulationsAnlagen, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IEnumerable<ITeilstreckenKette> teilstreckenKettenOhneEndständigeFließwege, IHeizungsRohrFilterArgs args)
		{
			bool ändereVerfügbareTeilstreckenRohreErneut = false;
			foreach (var fließweg in zirkulationsAnlagen.SelectMany(fw => fw.EndständigeFließwege))
			{
				var verbrauchersTeilstrecke = fließweg.Teilstrecken.First();
				// For return paths, the outgoing segments of the incoming segments are the
				// siblings at the upstream node, which may include the reference segment itself.
				foreach (var zuKorrigierendeTeilstrecke in (fließweg.Medium.IstRücklaufMedium() ? 
					verbrauchersTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.SelectMany(ts => ts.AuslegungsFall.AbgehendeTeilstrecken) : 
					verbrauchersTeilstrecke.AuslegungsFall.EingehendeTeilstrecken).Where(ts => ts.Rohr == null).ToArray())
				{
					// The reference segment's own Rohr and Medium serve as the size bound; the
					// last argument is true only for supply-medium paths.
					if (TryReduziereVerfügbareRohre(zuKorrigierendeTeilstrecke, verbrauchersTeilstrecke.Rohr, verbrauchersTeilstrecke.Medium, verfügbareTeilstreckenRohre, fließweg.Medium.IstVorlaufMedium()))
					{
						ändereVerfügbareTeilstreckenRohreErneut = true;
					}
				}
			}
			
			if(ändereVerfügbareTeilstreckenRohreErneut)
			{
				// Reruns the taper check only after a change; it covers just chains without end
				// paths, and the loop above handles end paths.
				_verfügbareTeilstreckenRohreErmittlungsRegel.ÜberpüfeAufSteteNennweitenVerjüngung(verfügbareTeilstreckenRohre, teilstreckenKettenOhneEndständigeFließwege.Select(zk => zk.Teilstrecken), args);
			}
			return ändereVerfügbareTeilstreckenRohreErneut;
		}

		protected override string GetAuslegungsGrund(IRohr mindestRohrGröße, Medium mediumVonAusgehenderTeilstrecke, bool zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke)
		{
			// For example, true with DN 20 yields "Über Nennweite DN 20 einer nachfolgenden
			// Teilstrecke …".
			var teilstreckenTyp = zuKorrigierendeTeilstreckeIstNachfolgendeTeilstrecke ? "nachfolgenden" : "vorhergehenden";
			return $"Über Nennweite DN {mindestRohrGröße.Nennweite} einer {teilstreckenTyp} " +
				$"Teilstrecke eines endständigen {mediumVonAusgehenderTeilstrecke.ToString()}-Fließwegs dimensioniert.";
		}
	}
}

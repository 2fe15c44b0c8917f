/*
 * Requires a return fitting on the return side of every radiator whose supply flow path contains a
 * zone regulating valve. A first pass over supply flow paths collects the first radiator on each
 * path that has such a valve. A second pass then checks the return flow paths of those radiators,
 * so the set must be complete before the second pass starts.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.HydraulischesVerteilsystemValidierung
{
    public class ZonenRegulierventilValidierungsRegel : IHydraulischesVerteilsystemValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            var messages = new List<IMessage>();
            var fließwege = auslegungsErgebnis.Fließwege.ToArray();
            var heizKörperSett = new HashSet<HeizKörper>();

            foreach (var vorlaufFließweg in fließwege.Where(h => h.Medium.IstVorlaufMedium()))
            {
                if (vorlaufFließweg.Bauteile.OfType<ZonenRegulierVentil>().FirstOrDefault() != null)
                {
                    // Only the first radiator on the path is taken, so other radiators on the same
                    // path are not checked.
                    var heizkörper = vorlaufFließweg.Bauteile.OfType<HeizKörper>().FirstOrDefault();
                    if (heizkörper != null)
                    {
                        heizKörperSett.Add(heizkörper);
                    }
                }
            }
            foreach (var rücklaufFließweg in fließwege.Where(h => h.Medium.IstRücklaufMedium()))
            {
                var heizkörper = rücklaufFließweg.Bauteile.OfType<HeizKörper>().FirstOrDefault();
                // A radiator reached by several return paths is checked on each of them, and each
                // path without a return fitting adds its own message.
                if (heizkörper != null && heizKörperSett.Contains(heizkörper))
                {
                    // Return fittings are searched among the Einbauteile of all sections of the
                    // return path, not in the path's Bauteile.
                    var rlvs = rücklaufFließweg.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile.ToArray())
                        .OfType<Rücklaufverschraubung>().ToArray();
                    if (!rlvs.Any())
                    {
                        messages.Add(MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(heizkörper, DitaTextFactory.ZonenregulierVentilFolgtKeineRücklaufverschraubung()), MessageLevel.Error));
                    }
                }
            }

            return messages;
        }
    }
}

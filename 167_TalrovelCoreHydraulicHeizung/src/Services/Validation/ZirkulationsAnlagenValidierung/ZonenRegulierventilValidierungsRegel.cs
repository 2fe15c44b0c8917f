/*
 * Reports a radiator that is fed by a supply flow path containing a zone control valve when its
 * return flow path has no return fitting. Supply paths are scanned first to fill a set of such
 * radiators. Return paths are then matched against that set by their first radiator, so the two
 * loops must run in this order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung
{
    public class ZonenRegulierventilValidierungsRegel : IZirkulationsAnlagenValidierungsRegel
    {
        public IEnumerable<IMessage> Validiere(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            List<IMessage> messages = new List<IMessage>();
            IHeizungsFließweg[] fließwege = auslegungsErgebnis.Fließwege.ToArray();

            //Vorlauf
            HashSet<HeizKörper> heizkörperBeiZonenventil = new HashSet<HeizKörper>();

            foreach (IHeizungsFließweg fließweg in fließwege.Where(h => h.Medium.IstVorlaufMedium()))
            {
                // Only the first radiator on the path is recorded, and a radiator reached by
                // several such paths is stored once.
                if (fließweg.Bauteile.OfType<ZonenRegulierVentil>().FirstOrDefault() != null)
                {
                    HeizKörper? heizkörper = fließweg.Bauteile.OfType<HeizKörper>().FirstOrDefault();

                    if (heizkörper != null)
                    {
                        heizkörperBeiZonenventil.Add(heizkörper);
                    }
                }
            }

            //Rücklauf
            foreach (IHeizungsFließweg fließweg in fließwege.Where(h => h.Medium.IstRücklaufMedium()))
            {
                HeizKörper? heizkörper = fließweg.Bauteile.OfType<HeizKörper>().FirstOrDefault();

                // Matching uses the radiator object held in the HashSet, and return paths without
                // a radiator are skipped. Each matching return path without a fitting adds its own
                // message, so two such paths to one radiator give two messages.
                if (heizkörper != null && heizkörperBeiZonenventil.Contains(heizkörper))
                {
                    // This test looks at the fitted parts of the path's sections, while the supply
                    // loop searched the path's Bauteile.
                    if (!fließweg.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile.ToArray()).OfType<Rücklaufverschraubung>().ToArray().Any())
                    {
                        messages.Add(
                             MessageFactory.CreateMessage(
                                 new InvalidBauteilExceptionWithoutDeleteQuickFix(heizkörper, DitaTextFactory.ZonenregulierVentilFolgtKeineRücklaufverschraubung()), MessageLevel.Error));
                    }
                }
            }

            return messages;
        }
    }
}

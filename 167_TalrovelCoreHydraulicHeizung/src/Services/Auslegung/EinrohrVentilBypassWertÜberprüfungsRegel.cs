/*
 * Checks that every single-pipe valve in a design result has a positive bypass value. Each failing
 * valve adds one message to the injected collection, and PrüfeBypassWerte returns true only if no
 * valve failed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class EinrohrVentilBypassWertÜberprüfungsRegel
    {
        readonly IMessageCollection _messageCollection;

        public EinrohrVentilBypassWertÜberprüfungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public bool PrüfeBypassWerte(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var hasBypassWertFehler = false;

            foreach (var einrohrVentil in GetEinrohrVentile(heizungsAuslegungsErgebnis))
            {
                // The loop does not stop at the first failure, so every faulty valve gets its own
                // message.
                if (IstEinrohrVentilOhneBypassWert(einrohrVentil)) hasBypassWertFehler = true;
            }

            return !hasBypassWertFehler;
        }

        private bool IstEinrohrVentilOhneBypassWert(EinrohrVentil einrohrVentil)
        {
            // A null bypass value makes the lifted comparison false, so null, zero and negative
            // values all count as missing.
            if (einrohrVentil.BypassWert?.Value > 0.0)
                return false;

            var text = DitaTextFactory.HZ_EinrohrventileOhneBypassWert(einrohrVentil.DisplayName);
            _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(einrohrVentil, text));
            return true;
        }

        private IEnumerable<EinrohrVentil> GetEinrohrVentile(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // Distinct makes a valve that appears in several sections report only once.
            return heizungsAuslegungsErgebnis.Teilstrecken
                .SelectMany(ts => ts.Einbauteile.Select(e => e.HauptBauteil)
                    .OfType<EinrohrVentil>()).Distinct();
        }
    }
}

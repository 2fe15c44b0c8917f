/*
 * Adds warnings for flushing stations whose flush paths lack a valve. ÜberprüfeDruckstufen walks
 * every stage's SpülAnlagen and asks ErmittleFließwegeMitFehlendemAVentil for each station's
 * offending paths. Only after all stages are scanned does it add one warning per path to the
 * IMessageCollection passed to the constructor.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class SpülAnlagenValidierungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public SpülAnlagenValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ÜberprüfeDruckstufen(IEnumerable<IDruckstufe> druckstufen)
        {
            var fließwegeMitFehlendemAVentil = new List<ISpülAnlagenFließweg>();

            // wenn mehr als ein Fließwege an SSAEintritt angelegt ist muss jeder dieser Fließweg mit einem A-Ventil ausgestattet sein.
            foreach (var druckstufe in druckstufen)
            {
                foreach (var sammelSpuelAnlage in druckstufe.SpülAnlagen)
                {
                    fließwegeMitFehlendemAVentil.AddRange(ErmittleFließwegeMitFehlendemAVentil(sammelSpuelAnlage.SpülFließwege.ToArray()));
                }
            }

            foreach (var teilstrecke in fließwegeMitFehlendemAVentil)
            {
                // If any section of the path carries Medium.KaltwasserZirkulation, the regulating-valve
                // text is chosen, otherwise the A-valve text; either way the exception is attached
                // to the path's SammelTeilstrecken.
                var ex = teilstrecke.Teilstrecken.Any(ts => ts.Medium == Medium.KaltwasserZirkulation)
                             ? new FehlendesBauteilInTeilstreckenException("KALTWASSERREGULIERVENTIL",
                                   teilstrecke.SammelTeilstrecken, DitaTextFactory.SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
                                )
                             : new FehlendesBauteilInTeilstreckenException("SPUELSCHALTVENTIL",
                                   teilstrecke.SammelTeilstrecken, DitaTextFactory.SpuelfliesswegMussGenauEinAVentilEnthalten());

                _messageCollection.Add(ex, MessageLevel.Warning);
            }
        }

        internal IEnumerable<ISpülAnlagenFließweg> ErmittleFließwegeMitFehlendemAVentil(
            ISpülAnlagenFließweg[] spülFließwege)
        {
            // A station with zero or one flush path never yields findings. With two or more, every
            // path whose SpülventilA is null is returned: for example, three paths with one
            // lacking the valve give one warning.
            return spülFließwege.Length > 1
                       ? spülFließwege.Where(fw => fw.SpülventilA == null)
                       : Enumerable.Empty<ISpülAnlagenFließweg>();
        }
    }
}

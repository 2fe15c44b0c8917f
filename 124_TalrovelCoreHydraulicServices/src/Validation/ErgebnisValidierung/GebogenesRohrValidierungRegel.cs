/*
 * Finds bent-pipe elements placed in sub-sections whose features do not mark them as bent pipe,
 * and reports all such elements together in a single error message instead of one message per
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.Validation.ErgebnisValidierung
{
    public class GebogenesRohrValidierungRegel : IAlleGewerkeErgebnisValidierungsRegel
    {
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis)
        {
            // Each matching section adds every GebogenesRohr it contains; ToArray fixes the
            // result, so Any and Length do not run the query again.
            var bogenTeilstrecken = auslegungsErgebnis.Teilstrecken.Where(t => t.Einbauteile.OfType<GebogenesRohr>().Any()
                                                                          && !t.Merkmale.IstGebogenesRohr).SelectMany(ts => ts.Einbauteile.OfType<GebogenesRohr>()).ToArray();

            if (!bogenTeilstrecken.Any())
            {
                return Enumerable.Empty<IMessage>();
            }


            // The element count goes into the text as a string, for example "3" for three such
            // elements, and the array of elements goes to the exception; the exception's last
            // argument is null.
            return new[]
            {
                MessageFactory.CreateMessage(
                    new InvalidBogenException(bogenTeilstrecken,
                        DitaTextFactory.Bogenelement(bogenTeilstrecken.Length.ToString()),
                        null),
                    MessageLevel.Error)
            };
        }
    }
}

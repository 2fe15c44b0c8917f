/*
 * Reports how many heating segments still lack a fixed length, but only for networks whose source
 * is a schematic drawing. Execute filters the result's segments down to heating ones. It narrows
 * those to segments that are not internal to a component and have no FestgelegteLänge, then
 * gathers their non-generated components once each. If any such segment exists, it returns a
 * single Information message carrying those components and both counts; otherwise the list is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Überprüft, ob die Länge von Verteilungsleitungen editiert wurde.
    /// </summary>
    public class AnyTeilstreckenLängeFestgelegtValidierungRegel : HeizungErgebnisValidierungsRegel
    {
        public AnyTeilstreckenLängeFestgelegtValidierungRegel() 
            : base("TeilstreckenlängenValidierung", "Überprüft, ob die Länge von Verteilungsleitungen editiert wurde.")
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            var nachrichten = new List<IMessage>();

            if (auslegungsErgebnis.IsNetworkSourceSchematicDrawing)
            {
                // A segment with no TeilstreckenTyp yields null here and is excluded, as is any
                // non-heating type.
                var heizungsteilstrecken = auslegungsErgebnis.Teilstrecken.Where(t =>
                    t.Merkmale.TeilstreckenTyp?.IsHeizung() == true).ToArray();
                var zeichnerischeBauteileTeilstrecken = heizungsteilstrecken.Where(t =>
                    !t.IstBauteilInterneTeilstrecke && !t.Merkmale.FestgelegteLänge.HasValue)
                    .ToArray();
                // This is evaluated lazily when the exception is built; Distinct keeps a component
                // shared by several segments from appearing twice.
                var zeichnerischeBauteile = zeichnerischeBauteileTeilstrecken.SelectMany(u => u.Bauteile)
                    .Where(b => !b.IstGeneriertesBauteil)
                    .Distinct();

                if (zeichnerischeBauteileTeilstrecken.Any())
                {
                    // The counts go in as text: with 10 heating segments of which 3 lack a length,
                    // the arguments are "3" and "10".
                    var infomeldung = DitaTextFactory.KeineFestgelegteTeilstreckenLaenge(
                        zeichnerischeBauteileTeilstrecken.Length.ToString(), heizungsteilstrecken.Length.ToString());
                    var meldung = MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(zeichnerischeBauteile, infomeldung), MessageLevel.Information);
                    nachrichten.Add(meldung);
                }
            }

            return nachrichten;
        }
    }
}

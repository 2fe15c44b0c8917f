/*
 * Reports insulation on the inner pipes of inliners in a circulation loop. Validate selects the
 * inner-pipe Teilstrecken once and produces up to two warnings. One lists all Teilstrecken whose
 * pipe is pre-insulated, and the other lists all whose insulation layer is thicker than zero, so a
 * Teilstrecke can appear in both. Validate is an iterator, so nothing is evaluated until the
 * result is enumerated, and each enumeration reruns the checks.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ZirkulationsRelevanteRohre
{
    public class InlinerDämmungsValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        public InlinerDämmungsValidierungsRegel() : base("Keine Dämmung im Inlinerrohr",
                                                         "Prüft, ob sich eine nicht zulässige Dämmung im Inlinerrohr befindet")
        {
        }

        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {
            // The selection is materialized once, so both helper queries reuse the same inner-pipe
            // Teilstrecken.
            var inlinerInnenrohrTeilstrecken = zirkulationskreis
                .Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp
                                          == TeilstreckenTyp
                                              .Trinkwasser.InlinerInnenrohr)
                .ToArray();

            //validates invalid 'Innenrohr' Teilstrecken
            var vorgedämmteTeilstrecken = this.GetVorgedämmteTeilstrecken(inlinerInnenrohrTeilstrecken)
                .ToArray();

            if (vorgedämmteTeilstrecken.Any())
            {
                var message =
                    DitaTextFactory.InlinerInnenRohrVorGedaemmt();
                yield return
                    MessageFactory.CreateMessage(new
                                                     InvalidTeilstreckenException(vorgedämmteTeilstrecken,
                                                                                  message),
                                                 MessageLevel.Warning);
            }

            //validates isolated 'Innenrohr' Teilstrecken
            var gedämmteTeilstrecken = this.GetGedämmteTeilstrecken(inlinerInnenrohrTeilstrecken)
                .ToArray();

            if (gedämmteTeilstrecken.Any())
            {
                var message =
                    DitaTextFactory.InlinerInnenRohrGedaemmt();

                yield return
                    MessageFactory.CreateMessage(new
                                                     InvalidTeilstreckenException(gedämmteTeilstrecken,
                                                                                  message),
                                                 MessageLevel.Warning);
            }
        }

        /// <summary>
        /// This looks only at the pipe's pre-insulated flag, independent of any insulation layer
        /// set separately on the Teilstrecke.
        /// </summary>
        public IEnumerable<Teilstrecke> GetVorgedämmteTeilstrecken(IEnumerable<Teilstrecke> inlinerTeilstrecken)
        {
            return inlinerTeilstrecken.Where(ts => ts.Rohr.IsVorgedämmt);
        }

        public IEnumerable<Teilstrecke> GetGedämmteTeilstrecken(IEnumerable<Teilstrecke> inlinerTeilstrecken)
        {
            // The comparison is strictly greater than zero, so a thickness of exactly zero counts
            // as uninsulated.
            return inlinerTeilstrecken.Where(ts => ts.Dämmung.DämmschichtDicke > Talrovel.Common.Domaintypes.Geometrie.Länge.Zero);
        }
    }
}

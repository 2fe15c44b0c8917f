/*
 * Warns about backflow-securing components that lack enough straight pipe on both sides. Execute
 * drops rain-water segments. The check then collects each backflow-securing component of the
 * remaining segments once and looks at the pipe segments connected to it. It demands exactly two
 * such segments, each at least one metre long. A failing component yields one warning that names
 * the component and any of its first two segments that is too short.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
    using Talrovel.Core.Hydraulic.Abwasser.Model;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Messages.Services;

    internal class RückstauVerschlussBeruhigungsstreckeValidierungsRegel : AbwasserTeilstreckenModellValidationRule
    {
        /// <inheritdoc />
        public override IEnumerable<Messages.Contracts.IMessage> Execute(
            AbwasserTeilstreckenModell teilstreckenModell,
            global::Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var abwasserTeilstrecken = teilstreckenModell.FließwegTeilstrecken.Where(fl => fl.Medium != global::Talrovel.Common.Domaintypes.Hydraulik.Medium.Regenwasser).ToArray();

            return this.ValidiereRückstauVerschlussAufBeruhigungsstreckenFürFließwege(abwasserTeilstrecken);
        }

        internal IEnumerable<Messages.Contracts.IMessage> ValidiereRückstauVerschlussAufBeruhigungsstreckenFürFließwege(
            IEnumerable<AbwasserTeilstrecke> abwasserTeilstrecken)
        {
            var result = new List<Messages.Contracts.IMessage>();
            // Distinct means a component shared by several segments is checked and reported only
            // once.
            var beruhigungsStrecken = abwasserTeilstrecken.SelectMany(ts => ts.Bauteile.OfType<IGegenRückstauSicherndesBauteil>()).Distinct().ToArray();
            foreach (var beruhigungsStrecke in beruhigungsStrecken)
            {
                // Only connected PipeSegment instances count; other connected component kinds are
                // filtered out before the count is taken.
                var connectedPipeSegments = ((Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil)beruhigungsStrecke).AngeschlosseneBauteile.OfType<PipeSegment>().ToArray();

                // Lengths are compared strictly, so a segment of exactly 1 m passes. Example:
                // segments of 1.0 m and 2.5 m pass, while three segments of 2 m each fail on the
                // count alone.
                if (connectedPipeSegments.Length != 2 ||
                    connectedPipeSegments[0].Länge < Länge.FromMeter(1) ||
                    connectedPipeSegments[1].Länge < Länge.FromMeter(1))
                {
                    // The component is always listed. The two checks below add the first and
                    // second segments only when they are short. Example: segments of 0.4 m and 3 m
                    // list the component plus the 0.4 m segment, while three 2 m segments list
                    // only the component.
                    var invalidbauteile = new List<PipeNetwork.Model.Bauteile.IRohrnetzBauteil> { beruhigungsStrecke as PipeNetwork.Model.Bauteile.IRohrnetzBauteil };
                    if (connectedPipeSegments.Length >= 1 && connectedPipeSegments[0].Länge < Länge.FromMeter(1))
                    {
                        invalidbauteile.Add(connectedPipeSegments[0]);
                    }

                    if (connectedPipeSegments.Length >= 2 && connectedPipeSegments[1].Länge < Länge.FromMeter(1))
                    {
                        invalidbauteile.Add(connectedPipeSegments[1]);
                    }

                    var result1 = MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(
                            invalidbauteile,
                            DitaTextFactory.AW_RückstauVerschlussOhneBeruhigungsstrecke()),
                        Messages.Contracts.MessageLevel.Warning);

                    result.Add(result1);
                }
            }

            return result;
        }
    }
}

/*
 * Warns about sags drawn into wastewater lines. The check covers every flow path except vacuum
 * paths and paths whose medium is not a collecting medium. It visits the installed parts of each
 * path's segments in flow direction. At each part it compares the inlet position, and then the
 * position of the connection returned by TryGetAnderenAnschluss, with the last resolved position.
 * A rise in Z of more than 0.001 along the flow marks the current segment, unless that segment is
 * a pressure pipe. Each marked segment yields one warning.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
    using Talrovel.Core.Hydraulic.Abwasser.Extensions;
    using Talrovel.Core.Hydraulic.Abwasser.Model;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Fließwege;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
    using Talrovel.Messages.Services;

    internal class SenkenValidierungsRegel : AbwasserTeilstreckenModellValidationRule
    {
        public override IEnumerable<Messages.Contracts.IMessage> Execute(
            AbwasserTeilstreckenModell teilstreckenModell,
            global::Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            return this.Validate(
                teilstreckenModell.Fließwege
                    .Where(fl => fl.Medium != global::Talrovel.Common.Domaintypes.Hydraulik.Medium.Vakuum && fl.Medium.IstAbwasserSammelMedium())
                    .Select(fl => (IAbwasserFließweg)fl));
        }

        internal IEnumerable<Messages.Contracts.IMessage> Validate(IEnumerable<IAbwasserFließweg> fließwege)
        {
            var invalidBauteile = new HashSet<Teilstrecke>();
            foreach (var fließweg in fließwege)
            {
                // The last position is reset only once per flow path. The first part of a segment
                // is therefore compared with the last point of the previous segment.
                System.Windows.Media.Media3D.Point3D? lastPositionValue = null;
                var teilstrecken = fließweg.TeilstreckenInFließrichtung();
                foreach (var teilstrecke in teilstrecken)
                {
                    foreach (var bauteil in teilstrecke.Einbauteile)
                    {
                        // The inlet is chosen using the segment's design flow direction.
                        var anschluss = bauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
                        var positionValue = anschluss.TryGetAnschlussPosition();

                        // A position that cannot be resolved is skipped without clearing the last
                        // position. The next resolved point is then compared across the gap.
                        if (positionValue != null)
                        {
                            if (lastPositionValue != null)
                            {
                                this.PrüfePosition(lastPositionValue.Value, positionValue.Value, invalidBauteile, teilstrecke);
                            }

                            lastPositionValue = positionValue;
                        }

                        // The connection returned here gives the second point compared for this
                        // part. A null connection or a position that cannot be resolved is
                        // skipped.
                        var istGegenÜberRohr = anschluss.TryGetAnderenAnschluss();
                        var positionGegenüberRohr = istGegenÜberRohr?.TryGetAnschlussPosition();

                        if (positionGegenüberRohr != null)
                        {
                            if (lastPositionValue != null)
                            {
                                this.PrüfePosition(lastPositionValue.Value, positionGegenüberRohr.Value, invalidBauteile, teilstrecke);
                            }

                            lastPositionValue = positionGegenüberRohr;
                        }
                    }
                }
            }

            // The set gives one warning per segment, however many rises it has. Select builds the
            // messages lazily, each time the result is enumerated.
            return invalidBauteile.Select(t => MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(t, DitaTextFactory.AW_ZeichnungSenkeInLeitungssystem()),
                Messages.Contracts.MessageLevel.Warning));
        }

        private void PrüfePosition(
            System.Windows.Media.Media3D.Point3D lastPositionValue,
            System.Windows.Media.Media3D.Point3D positionValue,
            ISet<Teilstrecke> invalidTeilstrecken,
            Teilstrecke teilstrecke)
        {
            // Points on pressure pipe segments are never flagged, whichever way they run.
            if (teilstrecke.Merkmale.TeilstreckenTyp == global::Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Abwasser.Druckrohr)
            {
                return;
            }

            // Flags a rise only: the new point must exceed the last one by more than 0.001.
            // Example: last Z 10.000 and new Z 10.002 give -0.002, which is below -0.001, so the
            // segment is marked. A new Z of 10.0005 gives -0.0005 and passes, and a falling line
            // never triggers.
            if ((lastPositionValue.Z - positionValue.Z) < (-1 * 0.001) && !invalidTeilstrecken.Contains(teilstrecke))
            {
                invalidTeilstrecken.Add(teilstrecke);
            }
        }
    }
}

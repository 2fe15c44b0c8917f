/*
 * Reports backflow-level errors for wastewater flow paths. Each flow path with an absolute
 * backflow level assigns that level to the components on it. Drainage objects on paths that
 * contain a pressure pipe segment are set aside. Each component is then checked by its kind.
 * Connection parts and plugs are ignored. A drainage object with a collecting-medium connection
 * below the level must start a path that has a backflow-securing component. A ventilation start
 * component must not sit below the level, and a connection channel must not sit above it. Every
 * finding is an error message.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Extensions;
    using Talrovel.Core.Hydraulic.Abwasser.Model;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Messages.Services;

    internal class RückstauebenenHöhenValidierungsRegel : AbwasserTeilstreckenModellValidationRule
    {
        /// <inheritdoc />
        public override IEnumerable<Messages.Contracts.IMessage> Execute(
            AbwasserTeilstreckenModell teilstreckenModell,
            global::Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            return this.ValidiereRückstauebenenHöhenFürFließwege(
                teilstreckenModell.Fließwege.Cast<IAbwasserFließweg>().ToArray(),
                abwasserErfassungsOptionen.DefaultRückstauEbenenHöhe);
        }

        /// <summary>
        /// Builds the component-to-level map from the given paths and hands it to the per-component
        /// check. A path whose level comes back without a value adds nothing to the map and exempts
        /// no drainage object.
        /// </summary>
        internal IEnumerable<Messages.Contracts.IMessage> ValidiereRückstauebenenHöhenFürFließwege(
            IAbwasserFließweg[] abwasserFließwege,
            Länge defaultRückstauEbenenHöhe)
        {
            // Holds the drainage objects that skip the below-level check because a flow path
            // through them contains a pressure pipe segment. Only paths that have a level
            // contribute to this set.
            var entwässerungsObjekteÜberDruckRohr = new HashSet<IEntwässerungsObjekt>();
            // Maps each component to the level of the first path, in array order, that contains
            // it. Example: a component on path A at 101.5 and later on path B at 102.0 is checked
            // against 101.5 only.
            var bauteile = new Dictionary<PipeNetwork.Model.Bauteile.IRohrnetzBauteil, double>();
            foreach (var fließweg in abwasserFließwege)
            {
                var fließwegAbsoluteRückstauEbenenHöhe = fließweg.TryGetAbsoluteRückstauEbenenHöhe(defaultRückstauEbenenHöhe);
                if (fließwegAbsoluteRückstauEbenenHöhe.HasValue)
                {
                    // One pressure pipe segment anywhere on the path is enough to exempt that
                    // path's drainage object.
                    var fließwegIstÜberDruckLeitung =
                        fließweg.Teilstrecken.Any(t => t.Merkmale.TeilstreckenTyp == global::Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Abwasser.Druckrohr);
                    var entwässerungsObjekt = fließweg.TryGetEntwässerungsObjekt();
                    if (fließwegIstÜberDruckLeitung && entwässerungsObjekt != null)
                    {
                        entwässerungsObjekteÜberDruckRohr.Add(entwässerungsObjekt);
                    }

                    foreach (var bauteil in fließweg.Bauteile)
                    {
                        // ContainsKey keeps the first level seen for a component. A plain Add
                        // would throw for a component shared by several paths.
                        if (!bauteile.ContainsKey(bauteil))
                        {
                            bauteile.Add(bauteil, fließwegAbsoluteRückstauEbenenHöhe.Value);
                        }
                    }
                }
            }

            return this.ValidiereRückstauebenenHöhenFürBauteile(bauteile, entwässerungsObjekteÜberDruckRohr, abwasserFließwege);
        }

        /// <summary>
        /// Walks the map and collects at most one message per component. A component of any other
        /// kind produces nothing.
        /// </summary>
        private IEnumerable<Messages.Contracts.IMessage> ValidiereRückstauebenenHöhenFürBauteile(
            IDictionary<PipeNetwork.Model.Bauteile.IRohrnetzBauteil, double> bauteile,
            HashSet<IEntwässerungsObjekt> entwässerungsObjekteÜberDruckRohr,
            IAbwasserFließweg[] abwasserFließwege)
        {
            var result = new List<Messages.Contracts.IMessage>();
            foreach (var bauteil in bauteile)
            {
                var rohrnetzBauteil = bauteil.Key;
                var höhenKoordinate = bauteil.Value;

                // These kinds are skipped before any other type test, so none of the checks below
                // can report them.
                if (rohrnetzBauteil is AnschlussteilFt ||
                    rohrnetzBauteil is AnschlussteilRw ||
                    rohrnetzBauteil is AnschlussteilAw ||
                    rohrnetzBauteil is AbwasserStopfen)
                {
                    continue;
                }

                if (rohrnetzBauteil is IEntwässerungsObjekt entwässerungsObjekt)
                {
                    if (entwässerungsObjekteÜberDruckRohr.Contains(rohrnetzBauteil))
                    {
                        continue;
                    }

                    // Uses the level mapped for this object as the threshold its connections are
                    // tested against.
                    var nachricht = this.ÜberprüfeEntwässerungsObjekt(abwasserFließwege, entwässerungsObjekt, höhenKoordinate);
                    if (nachricht != null)
                    {
                        result.Add(nachricht);
                    }
                }
                else if (rohrnetzBauteil is LüftungsStartBauteil lüftungsStartBauteil)
                {
                    var rohrformPositionGefunden = lüftungsStartBauteil.Anschluss1.TryGetAnschlussPosition();
                    // A connection position that cannot be resolved is skipped.
                    if (rohrformPositionGefunden.HasValue && rohrformPositionGefunden.Value.Z < höhenKoordinate)
                    {
                        var message = MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(
                                lüftungsStartBauteil,
                                DitaTextFactory.AW_RSE_LüftungspunktUnterhalb()),
                            Messages.Contracts.MessageLevel.Error);
                        result.Add(message);
                    }
                }
                else if (rohrnetzBauteil is AnbindungsKanal anbindungsKanal)
                {
                    var eingangPosition = anbindungsKanal.Anschluss1.TryGetAnschlussPosition();
                    // A connection exactly at the backflow level passes; only a strictly higher
                    // inlet is reported. A position that cannot be resolved is skipped.
                    if (eingangPosition.HasValue && eingangPosition.Value.Z > höhenKoordinate)
                    {
                        var message = MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(
                                anbindungsKanal,
                                DitaTextFactory.AW_RSE_KanalanbindungOberhalb()),
                            Messages.Contracts.MessageLevel.Error);
                        result.Add(message);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an error message, or null when the object is not below the level or is secured.
        /// The caller adds only results that are not null.
        /// </summary>
        private Messages.Contracts.IMessage ÜberprüfeEntwässerungsObjekt(
            IAbwasserFließweg[] abwasserFließwege,
            IEntwässerungsObjekt entwässerungsObjekt,
            double maximaleHöhenKoordinate)
        {
            var entwässerungsobjektIstUnterhalbDerRückstauebene = false;
            // Only connections whose medium is a collecting wastewater medium count, and positions
            // that cannot be resolved are ignored. One connection strictly below the level is
            // enough. Example: connections at Z 99.8 and 100.4 against a level of 100.0 mark the
            // object as below.
            var anschlüsse = entwässerungsObjekt.Anschlüsse.Where(a => a.Medium.IstAbwasserSammelMedium());
            foreach (var anschluss in anschlüsse)
            {
                var höhe = anschluss.TryGetAnschlussPosition();
                if (höhe.HasValue && höhe.Value.Z < maximaleHöhenKoordinate)
                {
                    entwässerungsobjektIstUnterhalbDerRückstauebene = true;
                    break;
                }
            }

            if (entwässerungsobjektIstUnterhalbDerRückstauebene)
            {
                var fließwegeMitEntwässerungsobjekten = abwasserFließwege.ToArray();
                // Keeps the paths whose first segment in flow direction contains the object.
                fließwegeMitEntwässerungsobjekten = fließwegeMitEntwässerungsobjekten.Where(fl => fl.TeilstreckenInFließrichtung.First().Bauteile.Contains(entwässerungsObjekt)).ToArray();

                // The object counts as secured if any one of those paths has a backflow-securing
                // component anywhere on it. If no path starts at the object, Any is false and the
                // error is reported.
                var fließwegeMitGegenRückstauSicherndenBauteilen = fließwegeMitEntwässerungsobjekten.Any(fl => fl.Bauteile.OfType<IGegenRückstauSicherndesBauteil>().Any());
                if (!fließwegeMitGegenRückstauSicherndenBauteilen)
                {
                    return MessageFactory.CreateMessage(
                       new InvalidBauteilExceptionWithoutDeleteQuickFix(
                           entwässerungsObjekt,
                           DitaTextFactory.AW_RSE_ObjekteunterhalbohneAHA()),
                       Messages.Contracts.MessageLevel.Error);
                }
            }

            return null;
        }
    }
}

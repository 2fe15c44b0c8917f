/*
 * Checks components against the backflow level of the connecting channel on their flow path. It
 * first gives every component on a path that has such a channel the channel's absolute backflow
 * level; a component on several paths keeps the first level assigned. It then tests each component
 * by its type: drainage objects and ventilation start points must not lie below that level, and
 * the connecting channel must not lie above it. Drainage objects on paths that contain a section
 * of type Abwasser.Druckrohr are left out. The messages are gathered into a list and then added to
 * the collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class RückstauebenenHöhenValidierungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public RückstauebenenHöhenValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ValidiereRückstauebenenHöhen(IEnumerable<IAbwasserFließweg> abwasserFließwege, Länge defaultRückstauEbenenHöhe)
        {
            foreach (var meldung in ValidiereRückstauebenenHöhenFürFließwege(abwasserFließwege, defaultRückstauEbenenHöhe))
            {
                _messageCollection.Add(meldung);
            }
        }

        internal IEnumerable<IMessage> ValidiereRückstauebenenHöhenFürFließwege(IEnumerable<IAbwasserFließweg> abwasserFließwege, Länge defaultRückstauEbenenHöhe)
        {
            // Drainage objects reached through a path that contains an Abwasser.Druckrohr section;
            // they are exempt from the height check.
            var entwässerungsObjekteÜberDruckRohr = new HashSet<IEntwässerungsObjekt>();
            var bauteile = new Dictionary<IRohrnetzBauteil, double>();

            foreach (var fließweg in abwasserFließwege)
            {
                // Paths without a connecting channel are skipped, so their components receive no
                // level and are never checked.
                var absoluteRückstauEbenenHöhe = TryGetAbsoluteRückstauEbenenHöhe(fließweg, defaultRückstauEbenenHöhe);
                if (absoluteRückstauEbenenHöhe.HasValue)
                {
                    var istDieTeilstreckeEineFreispiegelleitung = fließweg.Teilstrecken.Any(t => t.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr);
                    var objektÜberFreispiegelleitung = fließweg.TryGetEntwässerungsObjekt();
                    if (istDieTeilstreckeEineFreispiegelleitung && objektÜberFreispiegelleitung != null)
                    {
                        entwässerungsObjekteÜberDruckRohr.Add(objektÜberFreispiegelleitung);
                    }
                    foreach (var bauteil in fließweg.Bauteile)
                    {
                        // The first path in enumeration order sets the level: a component on paths
                        // with levels 10.0 and then 10.5 is checked against 10.0.
                        if (!bauteile.ContainsKey(bauteil))
                        {
                            bauteile.Add(bauteil, absoluteRückstauEbenenHöhe.Value);
                        }
                    }
                }
            }
            return ValidiereRückstauebenenHöhenFürBauteile(bauteile, entwässerungsObjekteÜberDruckRohr);
        }

        private double? TryGetAbsoluteRückstauEbenenHöhe(IAbwasserFließweg fließweg, Länge defaultRückstauEbenenHöhe)
        {
            // Takes the last element of TeilstreckenInFließrichtung and, from that section, its
            // last AnbindungsKanal; the result is null when there is none.
            var ersteTeilstreckeImFließweg = fließweg.TeilstreckenInFließrichtung().Last();

            var letzterAnbindungsKanalAusTeilstreckeAmFließweg = ersteTeilstreckeImFließweg.Bauteile.OfType<AnbindungsKanal>().LastOrDefault();

            return letzterAnbindungsKanalAusTeilstreckeAmFließweg?.GetAbsoluteHöheRückstauEbene(defaultRückstauEbenenHöhe);
        }

        /// <summary>
        /// The first matching case wins, and types that match no case are not checked. A position
        /// that cannot be determined never produces a message.
        /// </summary>
        private IEnumerable<IMessage> ValidiereRückstauebenenHöhenFürBauteile(IDictionary<IRohrnetzBauteil, double> bauteile, HashSet<IEntwässerungsObjekt> entwässerungsObjekteÜberDruckRohr)
        {
            var retVal = new List<IMessage>();

            foreach (var keyValuePair in bauteile)
            {
                var bauteil = keyValuePair.Key;
                var höhenKoordinate = keyValuePair.Value;
                switch (bauteil)
                {
                    // Listed first so that these types never reach the later cases.
                    case AnschlussteilFt _:
                    case AnschlussteilRw _:
                    case AnschlussteilAw _:
                    case AbwasserStopfen _:
                        break;
                    case IEntwässerungsObjekt entwässerungsObjekt:
                    {
                        if (entwässerungsObjekteÜberDruckRohr.Contains(entwässerungsObjekt))
                        {
                            // Skips to the next dictionary entry, which here has the same effect
                            // as break.
                            continue;
                        }

                        // Only connections carrying a collective sewage medium are compared, and
                        // each low connection adds its own Error, so an object with two such
                        // connections yields two messages.
                        foreach (var anschluss in entwässerungsObjekt.Anschlüsse.Where(a => a.Medium.IstAbwasserSammelMedium()))
                        {
                            var anschlussPosition = anschluss.TryGetAnschlussPosition();
                            // The comparison is strict: a Z of 10.0 against a level of 10.0
                            // passes, while 9.99 fails.
                            if (anschlussPosition.HasValue && anschlussPosition.Value.Z < höhenKoordinate)
                            {
                                var meldung =
                                    MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil,
                                        DitaText.AW_RSE_ObjekteunterhalbohneAHA()), MessageLevel.Error);
                                retVal.Add(meldung);
                            }
                        }
                        break;
                    }

                    case LüftungsStartBauteil lüftungsStartBauteil:
                    {
                        // Only Anschluss1 of the ventilation start is compared with the level.
                        var punkt1 = lüftungsStartBauteil.Anschluss1.TryGetAnschlussPosition();
                        if (punkt1.HasValue && punkt1.Value.Z < höhenKoordinate)
                        {
                            var meldung = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil, DitaText.AW_RSE_LüftungspunktUnterhalb()), MessageLevel.Error);
                            retVal.Add(meldung);
                        }

                        break;
                    }

                    case AnbindungsKanal anbindungsKanal:
                    {
                        var punkt1 = anbindungsKanal.Anschluss1.TryGetAnschlussPosition();
                        // Here the rule is reversed: the channel's Anschluss1 must not lie above
                        // the level, and a Z equal to the level passes.
                        if (punkt1.HasValue && punkt1.Value.Z > höhenKoordinate)
                        {
                            var meldung = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil, DitaText.AW_RSE_KanalanbindungOberhalb()), MessageLevel.Error);
                            retVal.Add(meldung);
                        }

                        break;
                    }
                }
            }

            return retVal;
        }
    }
}

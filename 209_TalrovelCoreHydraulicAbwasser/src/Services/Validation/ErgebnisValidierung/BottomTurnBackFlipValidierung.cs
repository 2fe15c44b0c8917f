/*
 * Checks wastewater flow paths for a missing or misplaced BottomTurn or BackFlip where the section
 * type changes. Execute walks each Abwasser flow path in flow direction and passes each section
 * with its predecessor to two checks. ValidateBottomTurn handles a step out of a Fallleitung, and
 * ValidateBackFlip handles a step from a Verzug into a Fallleitung. Each check returns at most one
 * message, or null. A set shared across all flow paths ensures that each predecessor section is
 * validated only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Group;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Utilities;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Prüft die Auslegung auf fehlende BottomTurn bzw. BackFlip.
    /// </summary>
    internal class BottomTurnBackFlipValidierung : ServiceRule, IAbwasserResultValidationRule
    {
        /// <summary>
        /// Used by both checks to decide whether a section carries a SuperTube pipe sequence.
        /// </summary>
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        public BottomTurnBackFlipValidierung(ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung) : base(
            "Validierung BottomTurn/BackFlip", "Validiert, ob ggf. BottomTurn bzw. BackFlip im Fließweg fehlen.")
        {
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
            AbwasserOptionen validationOptions)
        {
            List<IMessage> listOfMessages = new List<IMessage>();
            // Shared across all flow paths, so a predecessor reached again through another path is
            // not checked a second time, and only its first successor is used.
            HashSet<Teilstrecke> validierteTeilstrecken = new HashSet<Teilstrecke>();
            foreach (IAbwasserFließweg fließweg in auslegungsErgebnis.Fließwege.OfType<IAbwasserFließweg>().Where(fw =>
                         fw.Medium == Common.Domaintypes.Hydraulik.Medium.Abwasser))
            {
                // Stays null until the first section has been seen, so the first section of a path
                // is never passed as the successor argument.
                AbwasserTeilstrecke? teilstrecke = null;
                // Running length of the unbroken Verzug run that ends at the predecessor.
                Länge längeEingehenderVerzug = Länge.Zero;

                foreach (AbwasserTeilstrecke ts in fließweg.TeilstreckenInFließrichtung())
                {
                    if (teilstrecke is not null && !validierteTeilstrecken.Contains(teilstrecke))
                    {
                        validierteTeilstrecken.Add(teilstrecke);
                        // One check needs a Fallleitung as predecessor and the other needs a
                        // Verzug, so at most one of them can report for a given pair.
                        IMessage? message = ValidateBottomTurn(ts, teilstrecke, _superTubeRohrfolgenErkennung);
                        if (message is not null) listOfMessages.Add(message);
                        message = ValidateBackFlip(ts, teilstrecke, _superTubeRohrfolgenErkennung,
                            längeEingehenderVerzug);
                        if (message is not null) listOfMessages.Add(message);
                    }

                    teilstrecke = ts;
                    // The sum is updated after validation, so it includes the predecessor. For
                    // example, with a 2 m Verzug, then a 1 m Verzug, then a Fallleitung, the pair
                    // ending at the Fallleitung gets 3 m. Any other type resets the sum to zero.
                    if (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Verzug)
                    {
                        längeEingehenderVerzug += ts.Länge;
                    }
                    else
                    {
                        längeEingehenderVerzug = Länge.Zero;
                    }
                }
            }

            return listOfMessages;
        }

        internal static IMessage? ValidateBottomTurn(AbwasserTeilstrecke teilstrecke,
            AbwasserTeilstrecke vorhergehendeTeilstrecke, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
        {
            // Applies only to a step from a Fallleitung into a non-Fallleitung section where both
            // pipes have SuperTube nominal widths and the predecessor has a SuperTube pipe
            // sequence. Any other pair returns null.
            if (vorhergehendeTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Fallleitung &&
                teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Fallleitung &&
                vorhergehendeTeilstrecke.Rohr.HatSuperTubeFallleitungsNennweite() &&
                teilstrecke.Rohr.HatSuperTubeFallleitungsNennweite() &&
                vorhergehendeTeilstrecke.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung))
            {
                BottomTurnBackFlip? bottomTurn =
                    vorhergehendeTeilstrecke.Bauteile.OfType<BottomTurnBackFlip>().LastOrDefault();
                // A BottomTurn followed by any component other than a Reduzierstück is reported as
                // misplaced. A BottomTurn that is last passes, and the method ends with null.
                if (bottomTurn is not null && !bottomTurn.IsBackFlip &&
                    vorhergehendeTeilstrecke.Bauteile.Last(b => b is not Reduzierstück) != bottomTurn)
                {
                    return MessageFactory.CreateMessage(new InvalidBauteilException(bottomTurn,
                        DitaTextFactory.AW_BottomTurnNichtLetztesBauteil()));
                }

                // Without a BottomTurn, the replace case is tried only when the successor's design
                // case has at most one incoming section. Otherwise the generic message below is
                // used.
                if (bottomTurn is null && teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() <= 1)
                {
                    // The GetType comparison matches PipeSegment exactly, so derived types are not
                    // chosen.
                    if (vorhergehendeTeilstrecke.Einbauteile.LastOrDefault(eb => eb.GetType() == typeof(PipeSegment)) is
                        PipeSegment lastPipeSegment)
                    {
                        // Tolerance test on the rounded metre length: 0.1415 differs by 0.0005 and
                        // passes, while 0.143 differs by 0.002 and falls through.
                        if (Math.Abs(lastPipeSegment.Länge.InMeterGerundet - 0.141) < 0.001)
                        {
                            EinbauteilOrientierung orientierung = new EinbauteilOrientierung(lastPipeSegment,
                                vorhergehendeTeilstrecke.AuslegungsFließrichtung);
                            Einbauteil[] einbauteileVorUndNachPipeSegment = vorhergehendeTeilstrecke.Einbauteile.Where(
                                    eb => eb is not MultiZetaWertBauteil && eb is not Reduzierstück)
                                .ToArray();

                            if (orientierung.IstFaseAmEndeVonTeilstreckeNachHorizontalemAbschnitt(
                                    StreckenOrientierungsTyp.OrientierungAbwaerts, einbauteileVorUndNachPipeSegment))
                            {
                                // Only if both connections lead to plain PipeSegments is a replace
                                // quick fix on this segment returned. Otherwise control falls to
                                // the generic message.
                                Einbauteil? anschlBauteil1 =
                                    lastPipeSegment.Anschluss1.AngeschlosseneEinbauteile.FirstOrDefault();
                                if (anschlBauteil1?.GetType() == typeof(PipeSegment))
                                {
                                    Einbauteil? anschlBauteil2 =
                                        lastPipeSegment.Anschluss2.AngeschlosseneEinbauteile.FirstOrDefault();
                                    if (anschlBauteil2?.GetType() == typeof(PipeSegment))
                                    {
                                        return MessageFactory.CreateMessage(
                                            new InvalidBauteilExceptionWithReplaceQuickFix(
                                                "BOTTOMTURN_BACKFLIP", lastPipeSegment,
                                                DitaTextFactory.AW_FehlenderBottomTurn()));
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when there is no BottomTurn and the replace case did not match, or when
                // the last such component is a BackFlip. The message names the whole predecessor
                // section.
                if (bottomTurn is null || bottomTurn.IsBackFlip)
                {
                    return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException(
                        "BOTTOMTURN_BACKFLIP", new[] {vorhergehendeTeilstrecke},
                        DitaTextFactory.AW_FehlenderBottomTurn()));
                }
            }

            return null;
        }

        internal static IMessage? ValidateBackFlip(AbwasserTeilstrecke teilstrecke,
            AbwasserTeilstrecke vorhergehendeTeilstrecke, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung,
            Länge gesamtLängeEingehenderVerzug)
        {
            // Applies only to a step from a Verzug into a Fallleitung where both sections have
            // SuperTube nominal widths and SuperTube pipe sequences, and GetUmlenkungsAnzahl of
            // the Verzug is at most one.
            if (vorhergehendeTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Verzug &&
                teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Fallleitung &&
                vorhergehendeTeilstrecke.Rohr.HatSuperTubeFallleitungsNennweite() &&
                teilstrecke.Rohr.HatSuperTubeFallleitungsNennweite() &&
                vorhergehendeTeilstrecke.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung) &&
                teilstrecke.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung) &&
                vorhergehendeTeilstrecke.Merkmale.GetUmlenkungsAnzahl() <= 1)
            {
                BottomTurnBackFlip? backFlip =
                    teilstrecke.Bauteile.OfType<BottomTurnBackFlip>().FirstOrDefault();
                // The BackFlip must be the first component of the Fallleitung, ignoring
                // Reduzierstücke and generated components. Short-circuiting keeps First from
                // running when no such component was found.
                if (backFlip is null || !backFlip.IsBackFlip ||
                    teilstrecke.Bauteile.First(b => b is not Reduzierstück && !b.IstGeneriertesBauteil) != backFlip)
                {
                    return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException(
                        "BOTTOMTURN_BACKFLIP", new[] {teilstrecke},
                        DitaTextFactory.AW_FehlenderBackFlip()));
                }
            }

            return null;
        }
    }
}

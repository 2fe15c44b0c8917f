/*
 * Validates the Fallleitung chains of a drainage design result and returns the warning, error and
 * success messages it collects. Execute casts the result, runs ValidiereFallleitungen over every
 * flow path, and runs ValidiereDruckFallleitungen over the pressure-drainage paths only when there
 * are any. Each check creates its own FallleitungsKettenErkennungsService to split the flow paths
 * into chains, then walks each chain's Teilstrecken in chain order. Total chain lengths of 10 m
 * and 22 m decide which spacing rules apply. Two helper walks follow the design graph against and
 * along the flow direction until they reach a junction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Core.Products.Model.Connective;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using MessageFactory = Talrovel.Common.UiServices.Messages.MessageFactory;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Apart from the injected recognizer, all logic is static, so the internal checks can be
    /// called without an instance.
    /// </summary>
    public class FallleitungsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        /// <summary>
        /// Used only to test whether every section of a chain has a SuperTube pipe sequence, which
        /// selects the back-flip path in ValidiereFallleitungsKette.
        /// </summary>
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;
        /// <summary>
        /// This is the minimum connection-free length after a back flip at the start of a chain. It
        /// is also printed with one decimal ("2.0") in the resulting warning.
        /// </summary>
        public static readonly Länge MindestLängeAnschlussFreiNachBackFlip = Länge.FromMeter(2);

        public FallleitungsValidierungsRegel(ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung) : base("Fallleitungsvalidierung", "Fallleitungs Validierung")
        {
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the result is not an
        /// IAbwasserAuslegungsErgebnis. The general chain messages come first in the list, followed
        /// by the pressure-drainage ones.
        /// </summary>
        public IEnumerable<IMessage> Execute(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis) auslegungsErgebnis;
            var messages = new List<IMessage>();
            messages.AddRange(ValidiereFallleitungen(abwasserAuslegungsErgebnis.Fließwege, _superTubeRohrfolgenErkennung));

            // ToArray evaluates the medium filter once, so Any and the later enumeration do not
            // repeat it.
            var druckFließwege = abwasserAuslegungsErgebnis.Fließwege
                .Where(fw => fw.Medium.IstDruckentwässerungsMedium()).ToArray();

            if (druckFließwege.Any())
            {
                messages.AddRange(ValidiereDruckFallleitungen(druckFließwege));
            }

            return messages;
        }

        /// <summary>
        /// Uses the complete chains rather than the chains split at offsets. Distinct drops chains
        /// that appear under more than one key of the result.
        /// </summary>
        internal static IEnumerable<IMessage> ValidiereDruckFallleitungen(IEnumerable<IAbwasserFließweg> fließwege)
        {

            var messages = new List<IMessage>();
            var kettenErkennungsService = new FallleitungsKettenErkennungsService();

            foreach (var teilstreckenTypKette in kettenErkennungsService.ErmittleVollständigeFallleitungsKetten(fließwege).Values.Distinct().ToArray())
            {
                // First() throws on a chain without sections. Each section's pipe is compared with
                // its predecessor in chain order. For example, a DN 80 section followed by a DN
                // 100 section gives a warning on the DN 100 section.
                var previous = teilstreckenTypKette.Teilstrecken.First().Rohr;
                foreach (var aktuell in teilstreckenTypKette.Teilstrecken.Skip(1))
                {
                    if (previous.IstRohrKleiner(aktuell.Rohr))
                    {
                        messages.Add(Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(
                            new InvalidTeilstreckenException(aktuell, DitaTextFactory.AW_DR_FallNennweitenVergroesserung()),
                            MessageLevel.Warning));
                    }
                    // The predecessor advances on every step, so each adjacent pair is compared
                    // exactly once. A decrease followed by an increase is reported at the
                    // increase.
                    previous = aktuell.Rohr;
                }
            }
            return messages;
        }

        /// <summary>
        /// Works on chains split at offsets. The ref flag is set by ValidiereFallleitungsKette when
        /// a ventable chain over 10 m exists, and it gates the success message at the end.
        /// </summary>
        internal static IEnumerable<IMessage> ValidiereFallleitungen(IEnumerable<IAbwasserFließweg> fließwege, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
        {
            var messages = new List<IMessage>();
            var kettenErkennungsService = new FallleitungsKettenErkennungsService();

            var teilstreckenTypKetten = kettenErkennungsService.ErmittleFallleitungsKettenMitSplitBeiVerzug(fließwege).Values.Distinct().ToArray();

            var containsSchmutzwasserFallleitungenGrößer10M = false;

            foreach (var teilstreckenTypKette in teilstreckenTypKetten)
            {
                var messagesMitKetten = ValidiereFallleitungsKette(teilstreckenTypKette, superTubeRohrfolgenErkennung, ref containsSchmutzwasserFallleitungenGrößer10M);
                messages.AddRange(messagesMitKetten);
                // The per-floor side-vent check runs only for chains with at least one section
                // carrying a ventable medium.
                if (teilstreckenTypKette.Teilstrecken.Any(ts => ts.Medium.IstBelüftbaresAbwasserMedium()))
                {
                    var nebenLüftungProEtageMessages = ValidiereNebenLüftungsAnbindungProEtage(teilstreckenTypKette);
                    messages.AddRange(nebenLüftungProEtageMessages);
                }
            }

            // These are the message ids of the four connection-free-zone errors that
            // ValidiereAbstände can add. A single such error among the collected messages
            // suppresses the success message.
            var anschlussfreieFehlerIds = new HashSet<string>
            {
                "FallleitungenKleiner22MeterEndeAnschlussfrei",
                "FallleitungenKleiner22MeterEinleitungAnschlussfrei",
                "FallleitungenGroesser22MeterEndeAnschlussfrei",
                "FallleitungenGroesser22MeterEinleitungAnschlussfrei",
            };
            // Success requires at least one ventable chain longer than 10 m and no
            // connection-free-zone error. Chains that take the SuperTube shortcut or stay at or
            // below 10 m never set the flag.
            if (containsSchmutzwasserFallleitungenGrößer10M && messages.All(m => !anschlussfreieFehlerIds.Contains(m.GetMessageId())))
            {
                messages.Add(DitaTextFactory.FallleitungenAnschlussfrei_Success().ToIMessage(MessageLevel.Success));
            }

            return messages;
        }

        /// <summary>
        /// Returns true at the first section whose input node has a connected section of the given
        /// type. An empty chain returns false.
        /// </summary>
        private static Boolean HasAnyEingangsKnotenWithTeilstreckenTyp(TeilstreckenTypKette teilstreckenTypKette, TeilstreckenTyp teilstreckenTyp)
        {
            foreach (var teilstrecke in teilstreckenTypKette.Teilstrecken)
            {
                if (teilstrecke.GetEingangsKnoten().Teilstrecken.Any(tsEingangsKnoten => tsEingangsKnoten.Merkmale.TeilstreckenTyp == teilstreckenTyp))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The order of checks is: SuperTube shortcut, the 10 m length filter, the connection-angle
        /// check, then the spacing rules for the chain's length class. The ref flag is only ever
        /// set to true, never reset.
        /// </summary>
        private static IEnumerable<IMessage> ValidiereFallleitungsKette(TeilstreckenTypKette teilstreckenTypKette, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung, ref bool containsSchmutzwasserFallleitungenGrößer10M)
        {
            var messages = new List<IMessage>();

            // Reuses the sequence when it is already an array instead of copying it.
            var fallleitungsTeilstrecken = teilstreckenTypKette.Teilstrecken as AbwasserTeilstrecke[] ?? teilstreckenTypKette.Teilstrecken.ToArray();

            // Only when every section has a SuperTube pipe sequence and every pipe has a SuperTube
            // Fallleitung diameter does the chain get just the back-flip check and skip all length
            // rules. If either condition fails, the normal checks run.
            if (fallleitungsTeilstrecken.All(ts => ts.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung)))
            {
                if (fallleitungsTeilstrecken.All(ts => ts.Rohr.HatSuperTubeFallleitungsNennweite()))
                {
                    var backFlipMessage = ValidiereObAnschlussfreieZoneNachBackFlip(fallleitungsTeilstrecken);
                    if (backFlipMessage != null)
                    {
                        messages.Add(backFlipMessage);
                    }
                    return messages;
                }
            }

            // Only sections of type Abwasser count toward the length, so other section types
            // inside the chain add nothing.
            var gesamteFallleitungsLänge = fallleitungsTeilstrecken
                .Where(fw => fw.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser)
                .Sum(fw => fw.Länge);

            // A chain of exactly 10 m or less, for example 9.8 m, yields no messages at all.
            if (gesamteFallleitungsLänge <= Länge.FromMeter(10))
            {
                return messages;
            }

            // A connected Flanschüberleitung at any input node exempts the chain from the spacing
            // and bypass checks below. The angle check on the next line still runs for it.
            var hatEingebundenenBelüftungsknoten = HasAnyEingangsKnotenWithTeilstreckenTyp(teilstreckenTypKette, TeilstreckenTyp.Flanschüberleitung);
            var letzteFallleitungsTeilstrecke = fallleitungsTeilstrecken.Last();
            // This runs for every chain over 10 m, whatever its medium.
            ValidiereAnbindung(letzteFallleitungsTeilstrecke, messages);

            if (fallleitungsTeilstrecken.Any(ts => ts.Medium.IstBelüftbaresAbwasserMedium()))
            {
                containsSchmutzwasserFallleitungenGrößer10M = true;
                // Up to and including 22 m, the limits are a 2 m end zone and 1 m to the
                // collector. Above 22 m, they are 2 m and 1.5 m, plus the bypass-vent requirement.
                if (gesamteFallleitungsLänge <= Länge.FromMeter(22))
                {
                    if (hatEingebundenenBelüftungsknoten)
                    {
                        return messages;
                    }
                    // The return value is ignored here, because chains of 22 m or less need no
                    // bypass vent.
                    ValidiereAbstände(fallleitungsTeilstrecken, letzteFallleitungsTeilstrecke, Länge.FromMeter(2), Länge.FromMeter(1), messages, false);

                }
                else
                {
                    if (hatEingebundenenBelüftungsknoten)
                    {
                        return messages;
                    }

                    // The bypass check runs only when no spacing error was added. For example, a
                    // 25 m chain with correct spacing and no UmgehungsLüftung connected gets the
                    // bypass error.
                    if (!ValidiereAbstände(fallleitungsTeilstrecken, letzteFallleitungsTeilstrecke, Länge.FromMeter(2), Länge.FromMeter(1.5), messages, true))
                    {
                        ValidiereUmgehungsLüftung(teilstreckenTypKette.Teilstrecken, messages);
                    }
                }
            }
            return messages;
        }

        /// <summary>
        /// Compares the chain's last section with the first section downstream of it. If there is
        /// no downstream section, or the angle cannot be determined, no message is added.
        /// </summary>
        private static void ValidiereAnbindung(AbwasserTeilstrecke schnittPunktsFallleitung, List<IMessage> messages)
        {
            var nachbarFallleitungsTeilstrecke = GetTeilstreckenKettenBisAbzweigInFließRichtung(schnittPunktsFallleitung).FirstOrDefault();
            if (nachbarFallleitungsTeilstrecke == null)
            {
                return;
            }

            var winkel = WinkelErkennungsRegel.TryBestimmeWinkelZwischenVerbundenenTeilstrecken(schnittPunktsFallleitung, nachbarFallleitungsTeilstrecke);
            if (winkel != null)
            {
                // For example, a 90° connection gives an error listing both sections, while 45° or
                // exactly 67.5° passes.
                if (winkel.Value.InGrad > 67.5)
                {
                    var message = MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(new[] { schnittPunktsFallleitung, nachbarFallleitungsTeilstrecke },
                            DitaTextFactory.FallleitungenAnbindungFehlerhaft()),
                        MessageLevel.Error);
                    messages.Add(message);
                }
            }
        }

        /// <summary>
        /// Returns true if either check added an error. The caller uses this to skip the
        /// bypass-vent check.
        /// </summary>
        private static Boolean ValidiereAbstände(AbwasserTeilstrecke[] fallleitungsTeilstrecken, AbwasserTeilstrecke letzteFallleitungsTeilstrecke, Länge mindestLängeEinleitungsfreiesFallleitungsEnde, Länge minimalerSammelleitungsAbstand, List<IMessage> messages, Boolean istLängerAls22M)
        {
            var result = false;

            // The upstream run from the last section back to the previous junction gets a 5 mm
            // tolerance. With a 2 m limit, 1.996 m passes (2.001 m) and 1.9 m fails. If the last
            // section has no incoming sections, the run is empty, which sums to zero and fails.
            if (GetTeilstreckenKettenBisAbzweigGegenFließRichtung(letzteFallleitungsTeilstrecke).Sum(t => t.Länge) + Länge.FromMilliMeter(5) < mindestLängeEinleitungsfreiesFallleitungsEnde)
            {
                if (istLängerAls22M)
                {
                    messages.Add(MessageFactory.CreateMessage(
                        new AnschlussfreieZone150CmException(fallleitungsTeilstrecken,
                            DitaTextFactory.FallleitungenGroesser22MeterEndeAnschlussfrei()),
                        MessageLevel.Error));
                }
                else
                {
                    messages.Add(MessageFactory.CreateMessage(
                        new AnschlussfreieZone100CmException(fallleitungsTeilstrecken,
                            DitaTextFactory.FallleitungenKleiner22MeterEndeAnschlussfrei()),
                        MessageLevel.Error));
                }
                result = true;
            }

            // This 10.1 cm is added to the downstream run before it is compared with the collector
            // distance. With a 1 m limit, 0.85 m fails (0.951 m) and 0.9 m passes (1.001 m).
            var minimalerAbstand = Länge.FromCm(10.1);

            var nachbarFallleitungs = GetTeilstreckenKettenBisAbzweigInFließRichtung(letzteFallleitungsTeilstrecke).ToArray();

            // If the last component of the last section is an AbwasserAnfangsÜbergabePunkt, or
            // nothing lies downstream, the collector-distance check is skipped.
            var backflip = letzteFallleitungsTeilstrecke.Bauteile.LastOrDefault() as AbwasserAnfangsÜbergabePunkt;
            if (nachbarFallleitungs.Any() && backflip == null)
            {
                if (nachbarFallleitungs.Sum(t => t.Länge) + minimalerAbstand < minimalerSammelleitungsAbstand)
                {
                    if (istLängerAls22M)
                    {
                        messages.Add(MessageFactory.CreateMessage(
                            new AnschlussfreieZone150CmException(fallleitungsTeilstrecken,
                                DitaTextFactory.FallleitungenGroesser22MeterEinleitungAnschlussfrei()),
                            MessageLevel.Error));
                    }
                    else
                    {
                        messages.Add(MessageFactory.CreateMessage(
                            new AnschlussfreieZone100CmException(fallleitungsTeilstrecken,
                                DitaTextFactory.FallleitungenKleiner22MeterEinleitungAnschlussfrei()),
                            MessageLevel.Error));
                    }
                    result = true;
                }
            }

            return result;
        }

        private static void ValidiereUmgehungsLüftung(IEnumerable<AbwasserTeilstrecke> fallleitungsTeilstrecken, List<IMessage> messages)
        {
            var abwasserTeilstrecken = fallleitungsTeilstrecken as AbwasserTeilstrecke[] ?? fallleitungsTeilstrecken.ToArray();
            // The error is added when no input node of any chain section connects a section of
            // type UmgehungsLüftung.
            if (!abwasserTeilstrecken.SelectMany(t => t.GetEingangsKnoten().Teilstrecken).Any(ets => ets.Merkmale.TeilstreckenTyp == TeilstreckenTyp.UmgehungsLüftung))
            {
                var message = MessageFactory.CreateMessage(
                        new FehlendeUmgehungsLeitungException(abwasserTeilstrecken, DitaTextFactory.FallleitungenUmgehungsleitungErforderlich()),
                        MessageLevel.Error);
                messages.Add(message);
            }
        }

        /// <summary>
        /// Bestimmt alle Teilstrecken, die ausschließlich vom Abwassertyp vor der übergebenen Teilstrecke abzweigen.
        /// Beginnend bei der übergebenen Teilstrecke bis zur Teilstrecke, die keine eingehenden Teilstrecken bzw. mehr als eine haben.
        /// </summary>
        private static IEnumerable<AbwasserTeilstrecke> GetTeilstreckenKettenBisAbzweigGegenFließRichtung(AbwasserTeilstrecke startTeilstrecke)
        {
            var result = new List<AbwasserTeilstrecke>();
            var currentTeilstrecke = startTeilstrecke;
            // The start section is added only if it has incoming sections. A start with none
            // yields an empty list.
            while (currentTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any())
            {
                result.Add(currentTeilstrecke);
                var eingehendeTeilstrecken = currentTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.ToArray();
                // The walk stops after adding the current section when more than one incoming
                // section carries a collecting medium, which marks a junction.
                if (eingehendeTeilstrecken.Count(t => t.Medium.IstAbwasserSammelMedium()) > 1)
                {
                    break;
                }
                // Follows the first incoming section of any medium. The cast throws if that
                // section is not an AbwasserTeilstrecke.
                currentTeilstrecke = (AbwasserTeilstrecke) eingehendeTeilstrecken.First();
                if (currentTeilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser)
                {
                    // A predecessor of another type ends the walk without being added.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Bestimmt alle Teilstrecken, die ausschließlich vom Abwassertyp nach der übergebenen Teilstrecke abzweigen.
        /// Beginnend bei der übergebenen Teilstrecke bis zur Teilstrecke, die keine entsprechenden ausgehende Teilstrecken bzw. mehr als eine hat.
        /// </summary>
        private static IEnumerable<AbwasserTeilstrecke> GetTeilstreckenKettenBisAbzweigInFließRichtung(AbwasserTeilstrecke startTeilstrecke)
        {
            // Unlike the upstream walk, this one never includes the start section. It follows the
            // first outgoing section with a collecting medium.
            var result = new List<AbwasserTeilstrecke>();
            var isFirst = true;
            var currentTeilstrecke = startTeilstrecke;
            while (true)
            {
                var ausgehendeAbwasserTeilstrecke = currentTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(t => t.Medium.IstAbwasserSammelMedium());
                if (ausgehendeAbwasserTeilstrecke == null)
                {
                    return result;
                }
                currentTeilstrecke = ausgehendeAbwasserTeilstrecke as AbwasserTeilstrecke;
                if (currentTeilstrecke == null)
                {
                    return result;
                }

                // The first downstream section is added even when it is itself a junction. From
                // the second step on, the walk stops before any section with more than one
                // incoming collecting section.
                if (!isFirst)
                {
                    if (currentTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count(t => t.Medium.IstAbwasserSammelMedium()) > 1)
                    {
                        return result;
                    }
                }
                else
                {
                    isFirst = false;
                }
                result.Add(currentTeilstrecke);
            }
        }

        /// <summary>
        /// Accumulates the length since the last section whose input node connects a
        /// Flanschüberleitung. When another such section is reached after 4 m or more, an error is
        /// raised for the accumulated run. Before the first Flanschüberleitung, the run starts at
        /// the chain's beginning.
        /// </summary>
        internal static IEnumerable<IMessage> ValidiereNebenLüftungsAnbindungProEtage(TeilstreckenTypKette teilstreckenTypKette)
        {
            var messages = new List<IMessage>();
            var fallleitungsTeilstrecken = teilstreckenTypKette.Teilstrecken as AbwasserTeilstrecke[] ?? teilstreckenTypKette.Teilstrecken.ToArray();

            Länge anschlussfreieStrecke = Länge.Zero;
            var teilstreckenImMeter = new List<Teilstrecke>();

            foreach (var fallleitung in fallleitungsTeilstrecken)
            {
                if (fallleitung.GetEingangsKnoten().Teilstrecken.FirstOrDefault(t => t.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Flanschüberleitung) != null)
                {
                    // For example, runs of 1.5, 1.5 and 1.0 m before the next Flanschüberleitung
                    // reach exactly 4.0 m and raise the error, while 3.9 m does not.
                    if (anschlussfreieStrecke >= Länge.FromMeter(4))
                    {
                        var message = MessageFactory.CreateMessage(
                            new InvalidTeilstreckenException(teilstreckenImMeter,
                                DitaTextFactory.AW_FallleitungAnschlussDirekteNebenlüftung()),
                            MessageLevel.Error);
                        messages.Add(message);
                    }
                    // The new run starts with the length of the section carrying the
                    // Flanschüberleitung itself.
                    anschlussfreieStrecke = fallleitung.Länge;
                    teilstreckenImMeter.Clear();
                    teilstreckenImMeter.Add(fallleitung);
                }
                else
                {
                    anschlussfreieStrecke += fallleitung.Länge;
                    teilstreckenImMeter.Add(fallleitung);
                }
            }

            return messages;
        }

        /// <summary>
        /// Returns null when no warning is needed. Filtering to Abwasser sections first means
        /// sections of other types do not interrupt the summed length.
        /// </summary>
        private static IMessage ValidiereObAnschlussfreieZoneNachBackFlip(AbwasserTeilstrecke[] fallleitungsTeilstrecken)
        {
            var abwasserTeilstrecken = fallleitungsTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser).ToArray();

            // First() throws if the chain has no Abwasser section. The check applies only when the
            // first Abwasser section contains a BottomTurnBackFlip whose IsBackFlip is set.
            var ersteTeilstrecke = abwasserTeilstrecken.First();
            var backFlipAnfang = ersteTeilstrecke.Bauteile.OfType<BottomTurnBackFlip>().FirstOrDefault();
            if (backFlipAnfang == null || !backFlipAnfang.IsBackFlip)
            {
                return null;
            }

            var anschlussfreieStrecke = ersteTeilstrecke.Länge;
            var teilstreckenImMeter = new List<Teilstrecke> { ersteTeilstrecke };
            foreach (var ts in abwasserTeilstrecken.Skip(1))
            {
                if (ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser)
                    break;
                // The sum stops at the first following section whose input node has more than one
                // connected section, because a connection there ends the connection-free zone.
                if (ts.AuslegungsFall.GetEingangsKnoten().Teilstrecken.Count() > 1)
                    break;
                anschlussfreieStrecke += ts.Länge;
                teilstreckenImMeter.Add(ts);
            }

            // For example, 1.2 m plus 0.5 m gives 1.7 m, which is below 2 m, so a warning is
            // produced showing "2.0" and "1.70".
            if (anschlussfreieStrecke >= MindestLängeAnschlussFreiNachBackFlip)
            {
                return null;
            }

            // The lengths are formatted with ToString("F1") and ("F2") in the current culture. The
            // warning marks the sections that were summed.
            return Talrovel.Common.UiServices.Messages.MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(teilstreckenImMeter,
                    DitaTextFactory.AW_AnschlussfreieZoneNachBackFlip(MindestLängeAnschlussFreiNachBackFlip.InMeter.ToString("F1"), anschlussfreieStrecke.InMeter.ToString("F2"))),
                MessageLevel.Warning);
        }
    }
}

/*
 * Checks a finished drainage design result for roof-drain problems and returns them as messages
 * instead of throwing. Execute casts the result to the wastewater result type and then runs three
 * separate checks in a fixed order. The first checks section length against the drain's own
 * length, the second checks backwater height against fixed millimetre limits, and the third checks
 * the target rain outflow against the product's maximum capacity. Each finding is built as an
 * exception naming the offending drain and wrapped by MessageFactory with a level. The last two
 * checks keep a HashSet of drains already handled, so a drain shared by several sections is
 * reported only once per check.
 */
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Services.Auslegung;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Stateless rule, so one instance can run Execute repeatedly, and each call returns a fresh
    /// list.
    /// </summary>
    public class DachablaufValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        public DachablaufValidierungsRegel() : base("Aufstauhöhenvalidierung", "Aufstauhöhenvalidierung")
        {
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var result = new List<IMessage>();
            // Direct cast: a result that is not an IAbwasserAuslegungsErgebnis throws
            // InvalidCastException here rather than producing messages.
            var abwasserResult = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
            // The call order fixes the order of messages in the returned list: length findings
            // first, then backwater, then outflow.
            result.AddRange(ValidiereDachablaufMitNegativerLänge(abwasserResult));
            result.AddRange(ValidiereAufstauhöhen(abwasserResult));
            result.AddRange(ValidiereMaximalenAbfluss(abwasserResult));
            return result;
        }

        private List<IMessage> ValidiereDachablaufMitNegativerLänge(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var result = new List<IMessage>();
            foreach (var teilstrecke in abwasserAuslegungsErgebnis.Teilstrecken)
            {
                // Sections with a fixed length are skipped entirely, so only computed lengths can
                // trigger this error.
                if (!teilstrecke.Merkmale.FestgelegteLänge.HasValue)
                {
                    var verbindungsrohr =
                        teilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>().FirstOrDefault();
                    // Only the first roof drain of a section is checked, and only when the section
                    // length is already below zero.
                    if (verbindungsrohr != null && teilstrecke.Länge < Länge.Zero)
                    {
                        var längeDachablauf = Länge.FromMeter(verbindungsrohr.Länge.InMeter);
                        // The reported value is the section length minus the drain length, for
                        // example -0.2 m with a 0.5 m drain gives -0.7 m.
                        var tsLängeNachAbzug = teilstrecke.Länge + Länge.FromMeter(-längeDachablauf.InMeter);
                        var ex = new InvalidBauteilExceptionWithoutDeleteQuickFix(verbindungsrohr,
                            DitaTextFactory.AW_DachablaufTsLaengeUnterschritten(
                                tsLängeNachAbzug.GetGlobalDisplayStringInM(),
                                längeDachablauf.GetGlobalDisplayStringInM()));
                        var message = MessageFactory.CreateMessage(ex, MessageLevel.Error);
                        result.Add(message);
                    }
                }
            }
            return result;
        }

        private List<IMessage> ValidiereAufstauhöhen(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var result = new List<IMessage>();

            // Materialised once, so the medium filter is not re-evaluated per drain.
            var regenwasserTeilstrecken = abwasserAuslegungsErgebnis.Teilstrecken.Where(ts => ts.Medium.IstRegenwasserKompatiblesMedium()).ToArray();
            var validierteDaches = new HashSet<DachEntwässerungsObjekt>();
            foreach (var ts in regenwasserTeilstrecken)
            {
                foreach (var dach in ts.Bauteile.OfType<DachEntwässerungsObjekt>())
                {
                    // Guards against reporting the same drain twice when it appears in several
                    // rain-water sections.
                    if (validierteDaches.Contains(dach)) { continue; }
                    var aufstauhöhe = dach.TryGetStauhöhe();
                    // Drains without a backwater height are never added to the set, so they are
                    // looked up again in later sections but always skipped.
                    if (!aufstauhöhe.HasValue) { continue; }

                    var aufstauhöheInMm = aufstauhöhe.Value.InMilliMeter;

                    // This level is used only by the 45 mm rule: Warning in a pressure-drainage
                    // section, Information otherwise.
                    MessageLevel messageLevel = ts is DruckentwässerungsTeilstrecke ? MessageLevel.Warning : MessageLevel.Information;
                    // Integer connection diameter used to choose between the 45 mm rule (125 and
                    // above) and the 35 mm rule (below 125).
                    int nennweite = Convert.ToInt32(dach.Produkt.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter);

                    if (!ts.Medium.IstDruckentwässerungsMedium())
                    {
                        // The else-if chain reports at most one gravity finding per drain. For
                        // example, 70 mm is an Error at any diameter, 50 mm at diameter 125 hits
                        // the 45 mm rule, and 50 mm at diameter 100 hits the 35 mm rule as
                        // Information.
                        if (aufstauhöheInMm >= 70)
                        {
                            var message = MessageFactory.CreateMessage(
                                new InvalidBauteilException(dach,
                                    DitaTextFactory.AW_UeberschreitungAufstauhoehe_70mm(
                                        Länge.FromMilliMeter(aufstauhöheInMm).GetGlobalDisplayStringInMm(),
                                        Länge.FromMilliMeter(70).GetGlobalDisplayStringInMm())),
                                MessageLevel.Error);
                            result.Add(message);
                        }
                        else if (aufstauhöheInMm >= 45 && nennweite >= 125)
                        {
                            var message = MessageFactory.CreateMessage(
                                new InvalidBauteilException(dach,
                                    DitaTextFactory.AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(
                                        Länge.FromMilliMeter(aufstauhöheInMm).GetGlobalDisplayStringInMm(),
                                        Länge.FromMilliMeter(45).GetGlobalDisplayStringInMm())), messageLevel);
                            result.Add(message);
                        }
                        else if (aufstauhöheInMm >= 35 && nennweite < 125)
                        {
                            var message = MessageFactory.CreateMessage(
                                new InvalidBauteilException(dach,
                                    DitaTextFactory.AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(
                                        Länge.FromMilliMeter(aufstauhöheInMm).GetGlobalDisplayStringInMm(),
                                        Länge.FromMilliMeter(35).GetGlobalDisplayStringInMm())), MessageLevel.Information);
                            result.Add(message);
                        }
                    }

                    // Mutually exclusive with the gravity branch above, so pressure-drainage media
                    // are judged only against the 55 mm limit, always as a Warning.
                    if (ts.Medium.IstDruckentwässerungsMedium())
                    {
                        if (aufstauhöheInMm >= 55)
                        {
                            var message = MessageFactory.CreateMessage(
                                new InvalidBauteilException(dach,
                                    DitaTextFactory.AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(
                                        Länge.FromMilliMeter(aufstauhöheInMm).GetGlobalDisplayStringInMm(),
                                        Länge.FromMilliMeter(55).GetGlobalDisplayStringInMm())),
                                MessageLevel.Warning);
                            result.Add(message);
                        }
                    }
                    // The drain is marked as handled whether or not a message was produced.
                    validierteDaches.Add(dach);
                }
            }
            return result;
        }

        /// <summary>
        /// Compares each rain-water drain's target outflow with the highest outflow on its
        /// product's performance curve.
        /// </summary>
        private List<IMessage> ValidiereMaximalenAbfluss(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var result = new List<IMessage>();
            var regenwasserTs = abwasserAuslegungsErgebnis.Teilstrecken.Where(ts => ts.Medium.IstRegenwasserKompatiblesMedium());
            var validierteSchnittstellen = new HashSet<DachEntwässerungsObjekt>();
            foreach (var ts in regenwasserTs)
            {
                foreach (var abfluss in ts.Bauteile.OfType<DachEntwässerungsObjekt>())
                {
                    if (validierteSchnittstellen.Contains(abfluss)) { continue; }
                    var regenwasserSollAbfluss = abfluss.RegenwasserSollAbfluss;
                    // Drains with no target outflow or no product are skipped and not marked, so
                    // they are rechecked, and skipped again, in later sections.
                    if (regenwasserSollAbfluss == null || abfluss.Produkt == null) { continue; }
                    // The maximum Y over the curve's value pairs is taken as capacity, and Max
                    // throws InvalidOperationException if the curve has no pairs.
                    var maxAbfluss = abfluss.Produkt.AblaufLeistung.WertePaare.Max(w => w.Y);

                    // For example, a target of 12 l/s against a curve peaking at 10 l/s produces
                    // an Error.
                    if (regenwasserSollAbfluss > maxAbfluss)
                    {
                        var ex = new InvalidBauteilExceptionWithAddQuickFix(abfluss.BauteilSymbolId, abfluss,
                            DitaTextFactory.AW_Produktdaten_MaximalQueberschritten(
                                maxAbfluss.GetGlobalDisplayStringInLs(),
                                regenwasserSollAbfluss?.GetGlobalDisplayStringInLs()));
                        var message = MessageFactory.CreateMessage(ex, MessageLevel.Error);
                        result.Add(message);
                    }
                    // Marked after any outcome, so a drain in several sections yields at most one
                    // outflow message.
                    validierteSchnittstellen.Add(abfluss);
                }
            }
            return result;
        }
    }
}

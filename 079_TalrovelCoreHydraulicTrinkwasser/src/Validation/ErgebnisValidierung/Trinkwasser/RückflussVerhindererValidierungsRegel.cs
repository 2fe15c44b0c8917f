/*
 * Checks the non-return valves in every circulation system of a design result. For each system it
 * first maps every distinct return section, and every distinct supply section, to the non-return
 * valves installed in it. Each map is built once and shared by the checks that use it. The return
 * map feeds two checks: one that every circulation loop has at least one valve somewhere in its
 * return, and one that compares each valve's pressure loss, in the system's circulation operating
 * case, with a 50 hPa limit. The supply map feeds a check that flags any valve found in a supply
 * line.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Jeder Rücklauf soll einen Rückflussverhinderer enthalten. 
    /// Der Druckverlust pro Rückflussverhinderer darf bei Nennvolumenstrom 50 hPa nicht überschreiten.
    /// </summary>
    internal class RückflussVerhindererValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        #region [Fields & Properties]

        /// <summary>
        /// Upper limit for the pressure loss of a single valve; a larger value yields a warning,
        /// while a value equal to it passes.
        /// </summary>
        public static readonly DruckVerlust MaximalZulässigerDruckVerlustFürRückflussVerhinderer =
            DruckVerlust.FromHPa(50.0);

        #endregion

        #region [Constructor]

        public RückflussVerhindererValidierungsRegel()
            : base("RückflussverhindererValidierung", "Überprüft, ob Rückflussverhinderer korrekt verwendet werden.")
        {
        }

        #endregion

        #region [Overrides]

        /// <summary>
        /// Each circulation system is checked on its own and all findings are concatenated, so a
        /// result with no circulation systems yields an empty list.
        /// </summary>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            foreach (var zirkulationsAnlage in trinkwasserAuslegungsErgebnis.ZirkulationsAnlagen)
            {
                messages.AddRange(ÜberprüfeZirkulationsAnlage(zirkulationsAnlage));
            }

            return messages;
        }

        #endregion

        #region [Private Methods]

        private IEnumerable<IMessage> ÜberprüfeZirkulationsAnlage(IZirkulationsAnlage zirkulationsAnlage)
        {
            var messages = new List<IMessage>();
            // The return map must be built before the two return checks, because both look up each
            // return section in it.
            var rückflussverhindererVonRücklaufTeilstrecken = GetRückflussVerhindererVonRücklaufTeilstrecken(zirkulationsAnlage);
            messages.AddRange(ÜberprüfeObJederRücklaufEinenRückflussVerhindererEnthält(zirkulationsAnlage, rückflussverhindererVonRücklaufTeilstrecken));
            // Both checks receive the same return map, so the pressure losses are checked even
            // when a loop without a valve has already been reported.
            messages.AddRange(ÜberprüfeRückflussVerhindererDruckverlust(zirkulationsAnlage, rückflussverhindererVonRücklaufTeilstrecken));
            var rückflussverhindererVonVorlaufTeilstrecken = GetRückflussVerhindererVonVorlaufTeilstrecken(
                zirkulationsAnlage);
            messages.AddRange(ÜberprüfeObVorlaufEinenÜberflüssigenRückflussVerhindererEnthält(zirkulationsAnlage, rückflussverhindererVonVorlaufTeilstrecken));
            return messages;
        }

        private IDictionary<FluidTeilstrecke, Rückflussverhinderer[]> GetRückflussVerhindererVonVorlaufTeilstrecken(IZirkulationsAnlage zirkulationsAnlage)
        {
            // Distinct removes sections shared by several loops, which ToDictionary would
            // otherwise reject as duplicate keys; a section without a valve still gets an entry
            // with an empty array, so lookups of supply sections never miss.
            var tsRückflussVerhindererPair = zirkulationsAnlage.ZirkulationsKreise
                                            .SelectMany(zk => zk.Vorlauf).Distinct()
                                            .Select(ts => new
                                             {
                                                Teilstrecke = ts,
                                                Rückflussverhinderer = ts.Einbauteile.OfType<Rückflussverhinderer>().ToArray()
                                             })
                                            .ToArray();

            return tsRückflussVerhindererPair.ToDictionary(k => k.Teilstrecke, v => v.Rückflussverhinderer);
        }

        private IDictionary<FluidTeilstrecke, Rückflussverhinderer[]> GetRückflussVerhindererVonRücklaufTeilstrecken(
            IZirkulationsAnlage zirkulationsAnlage)
        {
            // Same mapping over the return sections; every return section of every loop becomes a
            // key, which the indexer lookups in the checks below rely on.
            var tsRückflussVerhindererPair = zirkulationsAnlage.ZirkulationsKreise
                                            .SelectMany(zk => zk.Rücklauf).Distinct()
                                            .Select(ts => new
                                             {
                                                Teilstrecke = ts,
                                                Rückflussverhinderer = ts.Einbauteile.OfType<Rückflussverhinderer>().ToArray()
                                             })
                                            .ToArray();

            return tsRückflussVerhindererPair.ToDictionary(k => k.Teilstrecke, v => v.Rückflussverhinderer);
        }

        /// <summary>
        /// Yields at most one error per circulation system, even when several loops lack a valve.
        /// </summary>
        private IEnumerable<IMessage> ÜberprüfeObJederRücklaufEinenRückflussVerhindererEnthält(IZirkulationsAnlage zirkulationsAnlage, IDictionary<FluidTeilstrecke, Rückflussverhinderer[]> rückflussVerhindererVonTeilstrecke)
        {
            IMessage message = null;
            foreach (var zirkulationsKreis in zirkulationsAnlage.ZirkulationsKreise)
            {
                var rückflussVerhindererImRücklaufVorhanden = false;
                // One valve anywhere in a loop's return is enough; e.g. a return of three sections
                // with a valve only in the second passes.
                foreach (var rücklauf in zirkulationsKreis.Rücklauf)
                {
                    if (rückflussVerhindererVonTeilstrecke[rücklauf].Any())
                    {
                        rückflussVerhindererImRücklaufVorhanden = true;
                        // nach einem Rückflussverhinderer suchen pro Zirkulationskreis.
                        break;
                    }
                }

                if (!rückflussVerhindererImRücklaufVorhanden)
                {
                    // The error is attached to the last return section of the first loop found
                    // without a valve, and the search stops there, so further such loops stay
                    // unreported until this one has a valve; Last() requires the return to have at
                    // least one section.
                    message = MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException(@"RUECKFLUSSVERH", new[] { zirkulationsKreis.Rücklauf.Last() }, DitaTextFactory.KeinRueckflussVerhinderer(), null), MessageLevel.Error);
                    break;
                }
            }
            if (message != null)
            {
                yield return message;
            }
        }

        /// <summary>
        /// Counterpart of the return check: here finding a valve is the finding itself, and at most
        /// one warning is yielded per system, attached to all supply sections of the first loop
        /// that contains one.
        /// </summary>
        private IEnumerable<IMessage> ÜberprüfeObVorlaufEinenÜberflüssigenRückflussVerhindererEnthält(
            IZirkulationsAnlage zirkulationsAnlage, IDictionary<FluidTeilstrecke, Rückflussverhinderer[]> rückflussVerhindererVonTeilstrecke)
        {
            IMessage message = null;
            foreach (var zirkulationsKreis in zirkulationsAnlage.ZirkulationsKreise)
            {
                var rückflussVerhindererImRücklaufVorhanden = false;
                foreach (var rücklauf in zirkulationsKreis.Vorlauf)
                {
                    if (rückflussVerhindererVonTeilstrecke[rücklauf].Any())
                    {
                        rückflussVerhindererImRücklaufVorhanden = true;
                        // nach einem Rückflussverhinderer suchen pro Zirkulationskreis.
                        break;
                    }
                }

                if (rückflussVerhindererImRücklaufVorhanden)
                {
                    message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(zirkulationsKreis.Vorlauf,DitaTextFactory.RueckflussVerhindererImVorlauf(), null), MessageLevel.Warning);
                    break;
                }
            }
            if (message != null)
            {
                yield return message;
            }
        }

        /// <summary>
        /// Unlike the presence checks, this one yields a separate warning for every valve over the
        /// limit, including several valves in the same section; sections with an empty array are
        /// skipped.
        /// </summary>
        private IEnumerable<IMessage> ÜberprüfeRückflussVerhindererDruckverlust(IZirkulationsAnlage zirkulationsAnlage, IDictionary<FluidTeilstrecke, Rückflussverhinderer[]> rückflussVerhindererVonTeilstrecke)
        {
            foreach (var tsRückflussVerhindererPair in rückflussVerhindererVonTeilstrecke)
            {
                var rückflussVerhinderer = tsRückflussVerhindererPair.Value;
                if (rückflussVerhinderer.Any())
                {
                    var teilstrecke = tsRückflussVerhindererPair.Key;
                    // The data of the circulation operating case are fetched once per section and
                    // shared by all its valves.
                    var betriebsFallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsAnlage.ZirkulationsBetriebsFall);
                    foreach (var rv in rückflussVerhinderer)
                    {
                        var druckverlust = BerechneDruckVerlust(
                            rv,
                            teilstrecke,
                            betriebsFallDaten);
                        // Strict comparison: exactly 50 hPa passes, 50.1 hPa warns.
                        if (druckverlust > MaximalZulässigerDruckVerlustFürRückflussVerhinderer)
                        {
                            var message = MessageFactory.CreateMessage(
                                new InvalidBauteilExceptionWithoutDeleteQuickFix(
                                    rv,
                                    DitaTextFactory.DruckZuGrossFuerRueckflussVerhinderer(
                                        druckverlust.GetGlobalDisplayStringInHPa(), 
                                        MaximalZulässigerDruckVerlustFürRückflussVerhinderer.GetGlobalDisplayStringInHPa()),
                                    null), 
                                MessageLevel.Warning);
                            yield return message;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived class can supply a different pressure loss; the check above calls
        /// it once for every valve in a return section.
        /// </summary>
        public virtual DruckVerlust BerechneDruckVerlust(Rückflussverhinderer rückflussverhinderer, FluidTeilstrecke teilstrecke,
                                                ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
        {
            // The loss is computed for water at the operating case's flow rate, the section's
            // design temperature and the pipe's inner diameter, in the flow direction of that
            // case.
            var ergebnis = betriebsFallDaten.GetTrinkwasserDaten();
            return rückflussverhinderer.BerechneDruckverlust(Wasser.Fluid,
            ergebnis.Volumenstrom.Value, teilstrecke.AuslegungsTemperatur.Value, teilstrecke.Rohr.Innendurchmesser,
            betriebsFallDaten.Fließrichtung);
        }

        #endregion
    }
}

/*
 * Checks that the temperature inputs of a heating design result are consistent and reports every
 * violation as an error message. Producers and consumers, mixing systems (mixer circuits and
 * hydraulic switches) and potable-water heating consumers are each checked by a separate method
 * that only gathers messages. PrüfeTemperaturEingaben runs all three, adds the gathered messages
 * to the injected message collection and returns whether none were found. For heating components
 * the return temperature must be strictly below the flow temperature; for cooling components it
 * must be strictly above it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using IMessage = Talrovel.Messages.Contracts.IMessage;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class TemperaturEingabenÜberprüfungsRegel
    {
        /// <summary>
        /// Sink for the found messages; it is only written to, in PrüfeTemperaturEingaben.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        public TemperaturEingabenÜberprüfungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// All three checks finish before any message is added, so one call reports every problem
        /// at once; the result is true only when the combined list is empty.
        /// </summary>
        public bool PrüfeTemperaturEingaben(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            List<IMessage> gefundeneFehler = new List<IMessage>();
            gefundeneFehler.AddRange(PrüfeErzeugerVerbraucherEingaben(heizungsAuslegungsErgebnis));
            gefundeneFehler.AddRange(PrüfeMischerVerbraucherEingaben(heizungsAuslegungsErgebnis));
            gefundeneFehler.AddRange(PrüfeTweEingaben(heizungsAuslegungsErgebnis));

            foreach (IMessage message in gefundeneFehler)
            {
                _messageCollection.Add(message, true);
            }

            return !gefundeneFehler.Any();
        }

        private IEnumerable<IMessage> PrüfeErzeugerVerbraucherEingaben(IHeizungsAuslegungsErgebnis ergebnis)
        {
            // Consumers are checked before producers, so their messages come first in the combined
            // list.
            var messageList = PrüfeEingaben(ergebnis.Bauteile.OfType<IThermischerVerbraucher>(), b => GetThermischeVerbraucherTeilstrecken(ergebnis, b)).ToList();
            messageList.AddRange(PrüfeEingaben(ergebnis.Bauteile.OfType<IThermischerErzeuger>(), b => GetThermischeErzeugerTeilstrecken(ergebnis, b)));
            return messageList;
        }

        private IEnumerable<Teilstrecke> GetThermischeVerbraucherTeilstrecken(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, IRohrnetzBauteil bauteil)
        {
            // Keeps only the sections in which this same component appears as the main component
            // of an installed part that belongs to a thermal consumer; the producer variant below
            // filters the same way for thermal producers.
            return heizungsAuslegungsErgebnis.GetTeilstrecken(bauteil).Where(ts => ts.Einbauteile.Any(eb => eb.HauptBauteil == bauteil && eb.IstEinbauteilVonThermischerVerbraucher()));
        }

        private IEnumerable<Teilstrecke> GetThermischeErzeugerTeilstrecken(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, IRohrnetzBauteil bauteil)
        {
            return heizungsAuslegungsErgebnis.GetTeilstrecken(bauteil).Where(ts => ts.Einbauteile.Any(eb => eb.HauptBauteil == bauteil && eb.IstEinbauteilVonThermischerErzeuger()));
        }

        /// <summary>
        /// The selector returns the sections belonging to one component, and the flow and return
        /// sections are picked from them. For cooling components, equal temperatures or a return
        /// colder than the flow produce a message. For all other components, a return that is equal
        /// or warmer produces one.
        /// </summary>
        private IEnumerable<IMessage> PrüfeEingaben(IEnumerable<IRohrnetzBauteil> zuPrüfendeBauteile, System.Func<IRohrnetzBauteil, IEnumerable<Teilstrecke>> getBauteilTeilstrecken)
        {
            List<IMessage> gefundeneErrors = new List<IMessage>();
            foreach (IRohrnetzBauteil bauteil in zuPrüfendeBauteile)
            {
                // Materialised once because the same sections are searched up to four times below.
                var bauteilTeilstrecken = getBauteilTeilstrecken(bauteil).ToArray();
                // A component-internal flow section takes precedence. Only if there is none must
                // exactly one flow section exist among all of them; otherwise Single throws.
                // SingleOrDefault also throws if two internal flow sections exist.
                var vorlaufTeilstrecke =
                    bauteilTeilstrecken.SingleOrDefault(ts => ts.Medium.IstVorlaufMedium() && ts.IstBauteilInterneTeilstrecke) ??
                    bauteilTeilstrecken.Single(ts => ts.Medium.IstVorlaufMedium());

                var rücklaufTeilstrecke =
                    bauteilTeilstrecken.SingleOrDefault(ts => ts.Medium.IstRücklaufMedium() && ts.IstBauteilInterneTeilstrecke) ??
                    bauteilTeilstrecken.Single(ts => ts.Medium.IstRücklaufMedium());

                // Cooling components reverse the rule: the return must be warmer than the flow.
                if (bauteil is IKälteErzeuger || bauteil is IKälteVerbraucher)
                {
                    // Example: a cooling flow of 6 °C with a return of 6 °C is reported, while a
                    // return of 12 °C passes. If either temperature is missing, the lifted
                    // comparison is false and no message is created.
                    if (rücklaufTeilstrecke.FluidTemperatur <= vorlaufTeilstrecke.FluidTemperatur)
                    {
                        IMessage message = CreateKälteErrorMessage(bauteil, vorlaufTeilstrecke.FluidTemperatur.Value, rücklaufTeilstrecke.FluidTemperatur.Value);
                        gefundeneErrors.Add(message);
                    }
                }
                else
                {
                    // Example: a heating flow of 70 °C with a return of 50 °C passes, while a
                    // return of 70 °C or more is reported. A missing temperature on either side
                    // skips the check.
                    if (rücklaufTeilstrecke.FluidTemperatur >= vorlaufTeilstrecke.FluidTemperatur)
                    {
                        IMessage message = CreateHeizungsErrorMessage(bauteil, vorlaufTeilstrecke.FluidTemperatur.Value, rücklaufTeilstrecke.FluidTemperatur.Value);
                        gefundeneErrors.Add(message);
                    }
                }
            }
            return gefundeneErrors;
        }

        private IEnumerable<IMessage> PrüfeMischerVerbraucherEingaben(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var gefundeneErrors = new List<IMessage>();
            // Mixing systems reachable from several distribution systems would otherwise be
            // checked and reported more than once, as far as their equality treats them as the
            // same system.
            var misch_systeme = heizungsAuslegungsErgebnis.ThermischeVerteilsysteme.SelectMany(v => v.MischSysteme).Distinct();
            foreach (MischSystem mischSystem in misch_systeme)
            {
                // The flow side is the section leaving the mixing system. The return side is not a
                // section but the fixed return temperature set on the mixer or hydraulic switch.
                var vorlaufTemperatur = mischSystem.AusgehendeVorlaufTeilstrecke.FluidTemperatur;

                if (mischSystem is MischerSchaltung mischerSchaltung)
                {
                    var festgelegteRücklaufTemperatur = mischerSchaltung.Mischer.Merkmale.FestgelegteRücklaufTemperatur;
                    // Without a fixed return temperature there is nothing to compare, so the mixer
                    // is not checked.
                    if (festgelegteRücklaufTemperatur.HasValue)
                    {
                        if (mischerSchaltung.Mischer is IKälteMischer)
                        {
                            // Lifted comparison: a missing flow temperature yields false, so no
                            // message is created and vorlaufTemperatur.Value is not reached.
                            if (festgelegteRücklaufTemperatur <= vorlaufTemperatur)
                            {
                                // The fixed return temperature is passed as the return value of
                                // the message, and the mixer itself is named as the faulty
                                // component.
                                IMessage message = CreateKälteErrorMessage(mischerSchaltung.Mischer, vorlaufTemperatur.Value, festgelegteRücklaufTemperatur.Value);
                                gefundeneErrors.Add(message);
                            }
                        }
                        else
                        {
                            // Like the cooling check, equal temperatures fall into the error
                            // branch, while a missing flow temperature is skipped.
                            if (festgelegteRücklaufTemperatur >= vorlaufTemperatur)
                            {
                                IMessage message = CreateHeizungsErrorMessage(mischerSchaltung.Mischer, vorlaufTemperatur.Value, festgelegteRücklaufTemperatur.Value);
                                gefundeneErrors.Add(message);
                            }
                        }
                    }
                }
                else if (mischSystem is HydraulischeWeicheMischSystem weicheMischSystem)
                {
                    var festgelegteRücklaufTemperatur = weicheMischSystem.HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur;
                    if (festgelegteRücklaufTemperatur.HasValue)
                    {
                        // The switch is checked with the same rules as the mixer branch, choosing
                        // cooling or heating by the type of the switch.
                        if (weicheMischSystem.HydraulischeWeiche is IKälteHydraulischeWeiche)
                        {
                            if (festgelegteRücklaufTemperatur <= vorlaufTemperatur)
                            {
                                IMessage message = CreateKälteErrorMessage(weicheMischSystem.HydraulischeWeiche, vorlaufTemperatur.Value, festgelegteRücklaufTemperatur.Value);
                                gefundeneErrors.Add(message);
                            }
                        }
                        else
                        {
                            if (festgelegteRücklaufTemperatur >= vorlaufTemperatur)
                            {
                                IMessage message = CreateHeizungsErrorMessage(weicheMischSystem.HydraulischeWeiche, vorlaufTemperatur.Value, festgelegteRücklaufTemperatur.Value);
                                gefundeneErrors.Add(message);
                            }
                        }
                    }
                }
            }

            return gefundeneErrors;
        }

        /// <summary>
        /// For each hydraulic circuit, only a potable-water heating consumer on the last flow
        /// section is examined: first against its PWH temperature, then, if it also has a heating
        /// connection, against its fixed heating return temperature.
        /// </summary>
        private IEnumerable<IMessage> PrüfeTweEingaben(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var gefundeneErrors = new List<IMessage>();
            foreach (var hydraulischerKreis in heizungsAuslegungsErgebnis.HydraulischeKreise)
            {
                // SingleOrDefault throws if that section holds more than one potable-water heating
                // consumer.
                ITrinkwasserWärmeVerbraucher twe = hydraulischerKreis.LetzteVorlaufTeilstrecke.Bauteile.OfType<ITrinkwasserWärmeVerbraucher>().SingleOrDefault();
                if (twe != null)
                {
                    Temperatur? vorlaufTemperatur = hydraulischerKreis.LetzteVorlaufTeilstrecke.FluidTemperatur;
                    Temperatur? pwhTemperatur = twe.Merkmale.PwhTemperatur;
                    // The flow must not be colder than the PWH temperature. For example, a flow of
                    // 60 °C with a PWH temperature of 65 °C is reported, while 60 °C against 60 °C
                    // passes. If either value is missing, the lifted comparison is false.
                    if (vorlaufTemperatur < pwhTemperatur)
                    {
                        // Both .Value accesses find a value here, because the lifted comparison is
                        // true only when both temperatures are present.
                        var exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(twe, DitaTextFactory.TweVorlaufTemperaturKleinerAlsPwhEntnahme(vorlaufTemperatur.Value.GetGlobalDisplayStringInGradC(), pwhTemperatur.Value.GetGlobalDisplayStringInGradC()));

                        gefundeneErrors.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
                    }

                    if (vorlaufTemperatur.HasValue && twe is ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung tweMitHeizungsAnbindung)
                    {
                        // Skipped when the last flow section has no temperature, as in the
                        // check above.
                        gefundeneErrors.AddRange(PrüfeTweMitHeizungsAnbindung(tweMitHeizungsAnbindung, vorlaufTemperatur.Value));
                    }
                }
            }

            return gefundeneErrors;
        }

        /// <summary>
        /// Yields at most one message: a heating error when the fixed heating return temperature is
        /// equal to or above the given flow. For example, a flow of 60 °C with a return of 60 °C is
        /// reported. Without a fixed return temperature it yields nothing.
        /// </summary>
        private IEnumerable<IMessage> PrüfeTweMitHeizungsAnbindung(ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung tweMitHeizungsAnbindung, Temperatur vorlauftemperatur)
        {
            if (tweMitHeizungsAnbindung.FestgelegteHeizungsRücklaufTemperatur.HasValue)
            {
                if (tweMitHeizungsAnbindung.FestgelegteHeizungsRücklaufTemperatur.Value >= vorlauftemperatur)
                {
                    return new[]
                    {
                        CreateHeizungsErrorMessage(tweMitHeizungsAnbindung, vorlauftemperatur, tweMitHeizungsAnbindung.FestgelegteHeizungsRücklaufTemperatur.Value)
                    };
                }
            }

            return Enumerable.Empty<IMessage>();
        }

        /// <summary>
        /// Wraps the component and a text naming both temperatures in °C in an exception variant
        /// without a delete quick fix, and turns it into an Error-level message. Callers pass the
        /// flow temperature first, then the return temperature.
        /// </summary>
        private IMessage CreateHeizungsErrorMessage(IRohrnetzBauteil bauteil, Temperatur vorlaufTemperatur, Temperatur rücklaufTemperatur)
        {
            var exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(
                bauteil,
                DitaTextFactory.RuecklaufTemperaturGroesserVorlauftemperatur(vorlaufTemperatur.GetGlobalDisplayStringInGradC(), rücklaufTemperatur.GetGlobalDisplayStringInGradC()));

            return MessageFactory.CreateMessage(exception, MessageLevel.Error);
        }

        /// <summary>
        /// Same construction as the heating message, but with the text for a cooling return that is
        /// not warmer than the flow.
        /// </summary>
        private IMessage CreateKälteErrorMessage(IRohrnetzBauteil bauteil, Temperatur vorlaufTemperatur, Temperatur rücklaufTemperatur)
        {
            var exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(
                bauteil,
                DitaTextFactory.KaelteRuecklaufTemperaturKleinerVorlauftemperatur(vorlaufTemperatur.GetGlobalDisplayStringInGradC(), rücklaufTemperatur.GetGlobalDisplayStringInGradC()));

            return MessageFactory.CreateMessage(exception, MessageLevel.Error);
        }
    }
}

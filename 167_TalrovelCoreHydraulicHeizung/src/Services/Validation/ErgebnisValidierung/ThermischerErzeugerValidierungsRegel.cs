/*
 * Checks each thermal generator's stated output power against the heat or cooling demand in a
 * design result and turns every finding into a user message. Execute runs three independent checks
 * in a fixed order: missing output as errors, then output too small for the largest downstream
 * demand as warnings, then output as a share of demand as information. The checks share no state,
 * so each reads the result on its own. Each message wraps an
 * InvalidBauteilExceptionWithoutDeleteQuickFix that points at the affected generator or
 * generators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    public class ThermischerErzeugerValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        public ThermischerErzeugerValidierungsRegel()
            : base("Thermischererzeuger-Validierung", "Thermischererzeuger-Validierung")
        {
        }

        /// <summary>
        /// The message list keeps the order of the three checks, so errors about missing output
        /// come before the size warnings and the percentage notes.
        /// </summary>
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var randbedingungenValidierungMessages = new List<IMessage>();

            randbedingungenValidierungMessages.AddRange(ValidiereQAbgabeAngegeben(heizungsAuslegungsErgebnis));
            randbedingungenValidierungMessages.AddRange(ValidiereQAbgabeReichtFürGrößtenVerbraucher(heizungsAuslegungsErgebnis));
            randbedingungenValidierungMessages.AddRange(ErzeugeQAbgabeHinweis(heizungsAuslegungsErgebnis));

            return randbedingungenValidierungMessages;
        }

        private static IEnumerable<IMessage> ValidiereQAbgabeAngegeben(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // A generator whose AbgabeLeistung is null, zero or negative fails the "greater than
            // Zero" test and is reported, while heat and cold exchangers are exempt. The text is
            // chosen by whether the generator is a cooling generator.
            return heizungsAuslegungsErgebnis.Bauteile
                .OfType<IThermischerErzeuger>()
                .Where(we => !(we.AbgabeLeistung > Leistung.Zero)
                             && !(we is WärmeTauscher)
                             && !(we is KälteTauscher))
                .Select(we => MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(we, we is IKälteErzeuger ? DitaTextFactory.KaelteQAbgabeKaelteErzeugerNichtAngegeben() : DitaTextFactory.HZ_QAbgabeWaermeErzeugerNichtAngegeben()),
                    MessageLevel.Error));
        }

        /// <summary>
        /// For each thermal distribution system, the demand to cover is the largest among its flow
        /// paths. A group of several generators is judged by its summed output and by each unit's
        /// output. A lone generator is judged only by its own output.
        /// </summary>
        private static IEnumerable<IMessage> ValidiereQAbgabeReichtFürGrößtenVerbraucher(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var messages = new List<IMessage>();
            foreach (var teilstrecke in heizungsAuslegungsErgebnis.ThermischeVerteilsysteme)
            {
                // Flow paths are grouped by the generator on their first section, and the first
                // group that has a generator is used. SingleOrDefault throws if a first section
                // holds more than one thermal generator.
                var erzeugerGruppe = teilstrecke.Fließwege
                    .GroupBy(fw => fw.Teilstrecken.First().GetThermischeErzeugerBauteile<IThermischerErzeuger>().SingleOrDefault())
                    .FirstOrDefault(g => g.Key != null);

                if (erzeugerGruppe == null)
                {
                    continue;
                }

                // Each path contributes the SummeBedarf of the last section in its leading run of
                // sections that still have relevant generators. With paths giving 12 kW and 8 kW,
                // the maximum is 12 kW. Null results are ignored by Max, which is null if no path
                // yields a value.
                var maxLeistungErzeuger = erzeugerGruppe
                    .Select(fw => fw.Teilstrecken.TakeWhile(ts => ts.AuslegungsFall.GetHeizungsDaten().RelevanteThermischerErzeuger?.Any() == true).LastOrDefault()
                        ?.AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen.SummeBedarf)
                    .Max();

                // Generators are split into those with positive output and those without, so the
                // group check can warn about gaps before it compares sums.
                var thermischeErzeuger = teilstrecke.ThermischeErzeuger.OfType<IThermischerErzeuger>().Where(te => te.AbgabeLeistung > Leistung.Zero).ToArray();

                var thermischeErzeugerOhneAbgabeLeistung = teilstrecke.ThermischeErzeuger.OfType<IThermischerErzeuger>().Where(te => !(te.AbgabeLeistung > Leistung.Zero)).ToArray();

                // Every entry of ThermischeErzeuger counts here, not only IThermischerErzeuger, so
                // more than one entry of any kind selects the group branch.
                var hasZirkuErzeuger = teilstrecke.ThermischeErzeuger.Count() > 1;

                if (hasZirkuErzeuger)
                {
                    if (thermischeErzeugerOhneAbgabeLeistung.Any())
                    {
                        messages.Add(MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischeErzeugerOhneAbgabeLeistung, DitaTextFactory.ErzeugergruppeAbgabeleistungenFehlen()), MessageLevel.Warning));
                    }
                    else if(maxLeistungErzeuger != null)
                    {
                        // Example: outputs of 6 kW and 8 kW sum to 14 kW, which covers a 12 kW
                        // demand, so there is no group warning. Each unit is still below 12 kW, so
                        // each one gets an information message below.
                        var summeAbgabeLeistungen = thermischeErzeuger.Sum(te => te.AbgabeLeistung.Value);
                        if (summeAbgabeLeistungen < maxLeistungErzeuger)
                        {
                            DitaText messageText = DitaTextFactory.ErzeugergruppeSummeQAbgabeZuKlein(
                                    summeAbgabeLeistungen.GetGlobalDisplayStringInKw(), maxLeistungErzeuger.Value.GetGlobalDisplayStringInKw());

                            messages.Add(MessageFactory.CreateMessage(
                                new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischeErzeuger, messageText),
                                MessageLevel.Warning));
                        }

                        foreach (var thermischerErzeuger in thermischeErzeuger)
                        {
                            if (thermischerErzeuger.AbgabeLeistung.Value < maxLeistungErzeuger)
                            {
                                messages.Add(MessageFactory.CreateMessage(
                                    new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischerErzeuger,
                                        DitaTextFactory.ErzeugergruppeQAbgabeZuKlein(thermischerErzeuger.AbgabeLeistung.Value.GetGlobalDisplayStringInKw(), maxLeistungErzeuger.Value.GetGlobalDisplayStringInKw())),
                                    MessageLevel.Information));
                            }
                        }
                    }
                }
                else
                {
                    // Without a group, the generator that keyed the flow-path group is the one
                    // compared. Both values must be known before the comparison runs.
                    var thermischerErzeuger = erzeugerGruppe.Key;
                    if (thermischerErzeuger.AbgabeLeistung != null && maxLeistungErzeuger != null &&
                       thermischerErzeuger.AbgabeLeistung.Value < maxLeistungErzeuger)
                    {
                        DitaText messageText = thermischerErzeuger is IKälteErzeuger
                                            ? DitaTextFactory.KaelteQAbgabeKaelteErzeugerZuKlein(
                                                thermischerErzeuger.AbgabeLeistung.Value.GetGlobalDisplayStringInKw(), maxLeistungErzeuger.Value.GetGlobalDisplayStringInKw())
                                            : DitaTextFactory.HZ_QAbgabeWaermeErzeugerZuKlein(
                                                thermischerErzeuger.AbgabeLeistung.Value.GetGlobalDisplayStringInKw(), maxLeistungErzeuger.Value.GetGlobalDisplayStringInKw());

                        messages.Add(MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischeErzeuger,messageText),
                            MessageLevel.Warning));
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Adds an information message for each generator, stating its output as a percentage of
        /// the demand on the first section it feeds.
        /// </summary>
        private IEnumerable<IMessage> ErzeugeQAbgabeHinweis(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            var hinweise = new List<IMessage>();
            // Single throws when a flow path's first section has no thermal generator or has
            // several, so this check needs exactly one on each path.
            foreach (var fließweg in heizungsAuslegungsErgebnis.Fließwege.GroupBy(fw => fw.Teilstrecken.First().GetThermischeErzeugerBauteile<IThermischerErzeuger>().Single()))
            {
                var thermischerErzeuger = fließweg.Key;

                // Generators without positive output are already reported as errors, and
                // exchangers are skipped as in the first check.
                if (!(thermischerErzeuger.AbgabeLeistung > Leistung.Zero) ||
                    thermischerErzeuger is WärmeTauscher ||
                    thermischerErzeuger is KälteTauscher)
                {
                    continue;
                }

                // Demand is read only from the first section of the group's first flow path.
                var leistungserzeuger = fließweg.First().Teilstrecken.First().AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen.SummeBedarf;

                // Example: 15 kW output against 12 kW demand gives a ratio of 1.25. Its percentage
                // is formatted with no decimal places.
                var relativeErzeugerleistung = new Verhältnis(thermischerErzeuger.AbgabeLeistung.Value / leistungserzeuger);

                DitaText messageText = thermischerErzeuger is IKälteErzeuger
                    ? DitaTextFactory.KaelteQAbgabeKaelteErzeugerAnteilBedarf(string.Format("{0:F0}", relativeErzeugerleistung.InProzent))
                    : DitaTextFactory.HZ_QAbgabeWaermeErzeugerAnteilBedarf(string.Format("{0:F0}", relativeErzeugerleistung.InProzent));

                hinweise.Add(MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(thermischerErzeuger,
                        messageText),
                    MessageLevel.Information));

            }

            return hinweise;
        }
    }
}

/*
 * Checks the flow temperature each three-way mixer is set to against the fluid temperature of the
 * section feeding its circuit. PrüfeVorlaufTemperaturen gathers the mixer circuits of all thermal
 * distribution systems and runs a first pass over mixers with a fixed flow temperature in their
 * characteristics. It reports that pass's findings as fatal errors, then runs a second pass whose
 * findings are warnings. Both passes key findings by mixer, so each mixer gets at most one message
 * per pass. Only first-pass findings decide the returned value, and they are added to the
 * collection before any second-pass warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class VorlaufTemperaturenÜberprüfungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public VorlaufTemperaturenÜberprüfungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Returns true when the first pass found nothing; warnings from the second pass do not
        /// change the result.
        /// </summary>
        public bool PrüfeVorlaufTemperaturen(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, HeizungsSystemTemperaturOptionen systemTemperaturOptions)
        {
            var alleGesammeltenFehler = new Dictionary<IRohrnetzBauteil, TalrovelException>();

            // Materialised once so both passes iterate the same array.
            MischerSchaltung[] mischerSchaltungen = heizungsAuslegungsErgebnis.ThermischeVerteilsysteme.SelectMany(v => v.MischSysteme.OfType<MischerSchaltung>()).ToArray();
            PrüfeMischerTemperaturen(mischerSchaltungen, alleGesammeltenFehler, systemTemperaturOptions);

            foreach (var gesammelterFehler in alleGesammeltenFehler.Values)
            {
                _messageCollection.Add(gesammelterFehler, MessageLevel.FatalError);
            }

            PrüfeVorlauftemperaturDerUmlenkschaltungen(mischerSchaltungen, systemTemperaturOptions);

            return !alleGesammeltenFehler.Any();
        }

        private void PrüfeMischerTemperaturen(MischerSchaltung[] mischerSchaltungen, IDictionary<IRohrnetzBauteil, TalrovelException> gesammelteFehler, HeizungsSystemTemperaturOptionen systemTemperaturOptions)
        {
            foreach (MischerSchaltung mischerSchaltung in mischerSchaltungen)
            {
                DreiWegeMischer mischer = mischerSchaltung.Mischer;

                // A mixer shared by several circuits is judged only by the first circuit that
                // produced a finding for it.
                if (gesammelteFehler.ContainsKey(mischer))
                    continue;

                // Mixers without a fixed temperature in their characteristics are left to the
                // second pass.
                if (!mischer.Merkmale.FestgelegteVorlaufTemperatur.HasValue)
                    continue;

                // The compared value is the one read through the system temperature options; if it
                // or the feed temperature is null, every lifted comparison below is false and no
                // finding is made.
                Temperatur? festgelegteVorlaufTemperatur = mischer.TryGetEingestellteVorlaufTemperatur(systemTemperaturOptions);

                Temperatur? eingehendeVorlaufTemperatur = mischerSchaltung.EingehendeVorlaufTeilstrecke.FluidTemperatur;

                // For a cooling mixer the fault is a feed warmer than the set value, for any other
                // mixer a feed colder than it; example: a heating mixer set to 55 °C fed at 45 °C
                // gets the too-high message.
                if (mischer is IKälteMischer)
                {
                    // Example: a cooling mixer set to 16 °C fed at 18 °C gets the too-small
                    // message.
                    if (eingehendeVorlaufTemperatur > festgelegteVorlaufTemperatur && festgelegteVorlaufTemperatur < eingehendeVorlaufTemperatur)
                        gesammelteFehler.Add(mischer, new InvalidBauteilExceptionWithoutDeleteQuickFix(mischer, DitaTextFactory.KaelteMischerVorlaufTemperaturZuKlein(festgelegteVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC(), eingehendeVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC())));
                }
                else if (eingehendeVorlaufTemperatur < festgelegteVorlaufTemperatur && festgelegteVorlaufTemperatur > eingehendeVorlaufTemperatur)
                {
                    gesammelteFehler.Add(mischer, new InvalidBauteilExceptionWithoutDeleteQuickFix(mischer, DitaTextFactory.MischerVorlaufTemperaturZuGross(festgelegteVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC(), eingehendeVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC())));
                }
            }
        }

        /// <summary>
        /// Second pass with its own findings dictionary; everything it collects is reported as a
        /// warning.
        /// </summary>
        private void PrüfeVorlauftemperaturDerUmlenkschaltungen(MischerSchaltung[] mischerSchaltungen, HeizungsSystemTemperaturOptionen systemTemperaturOptions)
        {
            var gesammelteFehler = new Dictionary<IRohrnetzBauteil, TalrovelException>();

            foreach (var mischerSchaltung in mischerSchaltungen)
            {
                DreiWegeMischer mischer = mischerSchaltung.Mischer;

                if (gesammelteFehler.ContainsKey(mischer))
                    continue;

                // Unlike the first pass, this reads the set temperature for every mixer, whatever
                // its characteristics hold.
                Temperatur? festgelegteVorlaufTemperaturDurchEinstellung = mischer.TryGetEingestellteVorlaufTemperatur(systemTemperaturOptions);

                Temperatur? eingehendeVorlaufTemperatur = mischerSchaltung.EingehendeVorlaufTeilstrecke.FluidTemperatur;

                Temperatur? festgelegteVorlaufTemperaturDurchMischer = mischer.Merkmale.FestgelegteVorlaufTemperatur;

                // With a fixed mixer temperature only the bypass-circuit check below applies.
                if (!festgelegteVorlaufTemperaturDurchMischer.HasValue)
                {
                    if (mischer is IKälteMischer)
                    {
                        if (eingehendeVorlaufTemperatur > festgelegteVorlaufTemperaturDurchEinstellung && festgelegteVorlaufTemperaturDurchEinstellung < eingehendeVorlaufTemperatur)
                            gesammelteFehler.Add(mischer, new InvalidBauteilExceptionWithoutDeleteQuickFix(mischer, DitaTextFactory.KaelteMischerVorlaufTemperaturZuKlein(festgelegteVorlaufTemperaturDurchEinstellung.Value.GetGlobalDisplayStringInGradC(), eingehendeVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC())));
                    }
                    else if (eingehendeVorlaufTemperatur < festgelegteVorlaufTemperaturDurchEinstellung && festgelegteVorlaufTemperaturDurchEinstellung > eingehendeVorlaufTemperatur)
                    {
                        gesammelteFehler.Add(mischer, new InvalidBauteilExceptionWithoutDeleteQuickFix(mischer, DitaTextFactory.MischerVorlaufTemperaturZuGross(festgelegteVorlaufTemperaturDurchEinstellung.ToString(), eingehendeVorlaufTemperatur.ToString())));
                    }
                }

                // In a bypass circuit, a set temperature that differs from the feed is reported
                // unless the mixer already has a finding in this pass. The lifted != is true when
                // only one side is null, so a missing value on one side also warns, while both
                // null count as equal. Example: a heating mixer set to 50 °C fed at 60 °C passes
                // the check above and is warned here.
                if (mischerSchaltung.SchaltungsArt == SchaltungsArt.UmlenkSchaltung && festgelegteVorlaufTemperaturDurchEinstellung != eingehendeVorlaufTemperatur && !gesammelteFehler.ContainsKey(mischer))
                    gesammelteFehler.Add(mischer, new InvalidBauteilExceptionWithoutDeleteQuickFix(mischer, DitaTextFactory.UmlenkschaltungVorlauftemperaturWirdIgnoriert(festgelegteVorlaufTemperaturDurchEinstellung.HasValue ? festgelegteVorlaufTemperaturDurchEinstellung.Value.GetGlobalDisplayStringInGradC() : null, eingehendeVorlaufTemperatur.HasValue ? eingehendeVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC() : null)));
            }

            foreach (var gesammelterFehler in gesammelteFehler.Values)
            {
                // Warning level, unlike the fatal errors of the first pass.
                _messageCollection.Add(gesammelterFehler, MessageLevel.Warning);
            }
        }
    }
}

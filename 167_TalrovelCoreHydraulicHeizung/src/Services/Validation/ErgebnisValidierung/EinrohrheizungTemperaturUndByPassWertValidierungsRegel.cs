/*
 * Validates single-pipe heating circuits built from the design result's flow paths. Execute uses
 * EinrohrKreisInfoService to derive one EinrohrKreisInfo per circuit, keyed by segment. It then
 * runs the radiator temperature check and appends the messages that
 * ByPassWertAusHeizflächenAuslegungÜbernahmeService returns for the same infos. The temperature
 * check warns for each consumer whose fixed flow temperature differs from the fluid temperature of
 * its flow segment by more than 0.1 °C.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using System;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    public class EinrohrheizungTemperaturUndByPassWertValidierungsRegel : HeizungErgebnisValidierungsRegel
    {
        public EinrohrheizungTemperaturUndByPassWertValidierungsRegel()
            : base(Talrovel.Core.Hydraulic.Heizung.Properties.Resources.Einrohrheizung_Heizkörper_Temperaturenvalidierung,
            Talrovel.Core.Hydraulic.Heizung.Properties.Resources.Einrohrheizung_Prüft_ob_die_Vorlauftemperatur_am_Heizkörper_gleich_der_Temperatur_am_Eingang_der_Heizklörperanbindung_ist)
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // The infos are built once and shared by both steps below, so both work on the same
            // circuit data.
            var einrohrKreisInfos = EinrohrKreisInfoService.ErzeugeEinrohrKreisInfos(heizungsAuslegungsErgebnis.Fließwege);

            var nachrichten = new List<IMessage>();

            nachrichten.AddRange(ÜberprüfeHeikörperTemperaturen(einrohrKreisInfos));
            // The bypass messages come after the temperature warnings in the returned list.
            nachrichten.AddRange(ByPassWertAusHeizflächenAuslegungÜbernahmeService.ÜbernehmeByPassWerteAusHeizflächenAuslegung(einrohrKreisInfos));

            return nachrichten;
        }

        /// <summary>
        /// Only the dictionary values are read; the segment keys play no part in the check.
        /// </summary>
        internal IEnumerable<IMessage> ÜberprüfeHeikörperTemperaturen(IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
        {
            var nachrichten = new List<IMessage>();

            foreach(var einrohrKreisInfo in einrohrKreisInfos)
            {
                foreach (var verbraucherInfo in einrohrKreisInfo.Value.VerbraucherInfos)
                {
                    var verbraucher = verbraucherInfo.Verbraucher;

                    // A consumer is skipped without a message if it has no fixed flow temperature
                    // or its flow segment has no computed fluid temperature.
                    if (verbraucher.Merkmale.FestgelegteVorlaufTemperatur != null)
                    {
                        if (verbraucherInfo.VerbraucherVorlaufTeilstrecke.FluidTemperatur != null)
                        {
                            // The tolerance is 0.1 K: a fixed 70.0 °C against 69.85 °C differs by
                            // 0.15 and warns, while against 69.95 °C it differs by 0.05 and
                            // passes.
                            if (Math.Abs((verbraucherInfo.VerbraucherVorlaufTeilstrecke.FluidTemperatur.Value.InGradC - verbraucher.Merkmale.FestgelegteVorlaufTemperatur.Value.InGradC)) > 0.1)
                            {
                                var meldungsText = Talrovel.Messages.Services.DitaTextFactory.HZ_EinrohrHkVorlauftemperaturGleichHkAnbindungstemperatur(
                                    verbraucher.Merkmale.FestgelegteVorlaufTemperatur.Value.GetGlobalDisplayStringInGradC(), verbraucherInfo.VerbraucherVorlaufTeilstrecke.FluidTemperatur.Value.GetGlobalDisplayStringInGradC());
                                // The warning is attached to the consumer, with both temperatures
                                // formatted in °C.
                                var meldung = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(verbraucher, meldungsText), MessageLevel.Warning);
                                nachrichten.Add(meldung);
                            }
                        }                       
                    }
                }
            }
            return nachrichten;
        }
    }
}

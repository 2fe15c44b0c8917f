/*
 * Checks whether the summer entry temperature on each drinking-water consumer's PWC flow paths
 * stays within the limit its room requires. The base rule first calls PrepareValidation, then the
 * per-consumer ValidateVerbraucher for each consumer matched to a room, then the aggregate
 * overload. These calls share the service, the path map and the flag set during preparation.
 * Per-consumer checks add warning items. The aggregate step adds one success item only when
 * nothing was reported and at least one temperature was actually compared.
 */
using System.Collections.Generic; // Enthält Klassen für den Umgang mit Listen (List) und Dictionaries (Dictionary).
using System.Linq; // Ermöglicht LINQ-Abfragen für einfache Datenmanipulation.
using System.Text; // Ermöglicht das Arbeiten mit Strings und Text.

using Talrovel.Api.Hydraulic.Common; // Enthält Common-Modelle aus der Api Talrovel.Api.Hydraulic.
using Talrovel.Api.Hydraulic.Common.Components; // Enthält generelle Komponenten-Modelle aus der Api Talrovel.Api.Hydraulic.
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher; // Enthält Allgemeines Modell für alle Verbraucher der Trinkwasserinstallation
using Talrovel.Api.Hydraulic.Extensions; // Extension Methoden generieren
using Talrovel.Api.Hydraulic.Identifiers; // Objekte zu den Identifiers
using Talrovel.Api.Hydraulic.Services; // Enthält Services aus der Api Talrovel.Api.Hydraulic.
using Talrovel.Raumbuch.Modell.Anforderungen; // Enthält das Modell der Anforderungen im Raumbuch.Modell
using Talrovel.Raumbuch.Modell.GebäudeStruktur; // Enthält das Modell der Gebäudestruktur im Raumbuch.Modell.
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem; // Enthält das Modell des Ortskennzeichnungssystems im Raumbuch.Modell.
using Talrovel.Raumbuch.Validation.Result; // Enthält Klassen zum Verwalten von Validierungsergebnissen

namespace Talrovel.Raumbuch.Validation.ValidationRules
{
    // Diese Klasse überprüft, ob PWC-Warmwassertemperaturen im Sommer eingehalten werden.
    internal class TemperaturPwcValidierungsRegel
        : TrinkwasserVerbraucherRegel
    {
        /// <summary>
        /// Created in PrepareValidation and null until then, which the guards below reject.
        /// </summary>
        private TrinkwasserGesamtFließwegeErmittlungsService? _service;
        /// <summary>
        /// Set as soon as any PWC path yields a temperature, so the success message never appears
        /// when nothing was compared.
        /// </summary>
        private bool _existsRaumMitPwcTemperaturPrüfung;
        /// <summary>
        /// Maps each consumer to its flow paths, where each path is an array of section ids.
        /// </summary>
        private IDictionary<Verbraucher, SectionId[][]> _verbraucherFließwege = new Dictionary<Verbraucher, SectionId[][]>();

        protected override void PrepareValidation(CalculationResult calculationResult)
        {
            // Reset here so a flag from an earlier call to Validate does not carry over into this
            // run.
            _existsRaumMitPwcTemperaturPrüfung = false;

            _service = new(calculationResult);

            _verbraucherFließwege = _service.ErmittleVerbraucherTeilstrecken();
        }

        protected internal override IEnumerable<RbValidationResultItem>? ValidateVerbraucher(
            Verbraucher verbraucher,
            Raum raum,
            RaumanforderungsRepository repository)
        {
            if (_service == null)
                throw new System.ArgumentNullException(nameof(_service));

            // Only the first TrinkwasserAnforderung of the room is used, and rooms without one
            // produce no items.
            var pwcAnforderung = raum.RaumanforderungsIds
                .Select(repository.Find)
                .OfType<TrinkwasserAnforderung>()
                .FirstOrDefault();

            if (pwcAnforderung is null) return null;

            if (!_verbraucherFließwege.TryGetValue(verbraucher, out var fließwege))
                return null; // keine Fließwege -> nichts zu prüfen

            var items = new List<RbValidationResultItem>();

            foreach (var fließwegTeilstrecken in fließwege)
            {
                // The path's last section decides the medium, and paths whose last section is not
                // PWC are ignored.
                var zulauf = _service.SectionsDictionary[fließwegTeilstrecken.Last()];
                if (zulauf.Medium != Medium.PWC)
                    continue;

                // Paths without a readable summer temperature are skipped and do not count as
                // checked.
                if (TryGetEintrittsTemperaturImSommer(fließwegTeilstrecken) is not { } temp) continue;

                _existsRaumMitPwcTemperaturPrüfung = true;

                // For example, with the flag set and a temperature of 22.0, 22 > 25 is false and
                // no item is added; without the flag the limit is 20, so an item reporting 20°C
                // against 22.0°C is added.
                var grenzwert = pwcAnforderung.TemperaturMaxPwc25Grad ? 25 : 20;

                if (temp > grenzwert)
                {
                    items.Add(new RbValidationResultItem(
                        RbValidationResultId.TemperaturPwcImSommerZuGroß,
                        $"Die geforderte PWC-Austrittstemperatur von {grenzwert:F0}°C kann im Sommer nicht eingehalten werden (Hauseintrittstemperatur {temp:F1}°C).",
                        @"Die geforderten Temperaturen aus dem Raumbuch werden nicht eingehalten. Bitte überprüfen Sie:
* Die Notwendigkeit einer Kaltwasserzirkulation
* Die Kaltwasserzirkulation
",
                        [verbraucher.BauteilHandle],
                        new Ortskennzeichnung(verbraucher.OrtsKennzeichnungsSystem ?? "")));
                }
            }

            // Returns an empty list rather than null when every path is within its limit, and the
            // base adds nothing for it.
            return items;
        }

        private double? TryGetEintrittsTemperaturImSommer(SectionId[] fließwegTeilstrecken)
        {
            if (_service == null)
                throw new System.ArgumentNullException(nameof(_service));

            // Only components of the path's first section are searched; the first
            // HausanschlussEinfach found supplies the temperature, otherwise the result is null.
            var section = _service.SectionsDictionary[fließwegTeilstrecken.First()];
            var components = section.CadHandles
                .ConvertToComponents(_service.ComponentsDictionary)
                .ToArray();

            return components
                .OfType<HausanschlussEinfach>()
                .FirstOrDefault()?.EintrittsTemperaturImSommer;
        }

        protected internal override void ValidateVerbraucher(
            IDictionary<Verbraucher, Raum> verbraucher,
            RaumanforderungsRepository repository,
            List<RbValidationResultItem> resultItems)
        {
            // The success item is added only if at least one consumer was matched to a room, this
            // rule's run collected no warning, and at least one comparison took place.
            if (!verbraucher.Any()) return;

            if (resultItems.Any()) return;

            if (!_existsRaumMitPwcTemperaturPrüfung) return;

            resultItems.Add(new RbValidationResultItem(
                RbValidationResultId.TemperaturPwcImSommerZuGroß_Success,
                "Die geforderten Austrittstemperaturen werden eingehalten."));
        }
    }
}

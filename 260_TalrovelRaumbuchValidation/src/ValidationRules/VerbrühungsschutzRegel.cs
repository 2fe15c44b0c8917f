using System.Collections.Generic; // Enthält Klassen für den Umgang mit Listen (List) und Dictionaries (Dictionary).
using System.Linq; // Ermöglicht LINQ-Abfragen für einfache Datenmanipulation.

using Talrovel.Api.Hydraulic.Common; // Enthält Common-Modelle aus der Api Talrovel.Api.Hydraulic.
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher; // Enthält Allgemeines Modell für alle Verbraucher der Trinkwasserinstallation
using Talrovel.Api.Hydraulic.Extensions;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Services;
using Talrovel.Raumbuch.Modell.Anforderungen; // Enthält das Modell der Anforderungen im Raumbuch.Modell
using Talrovel.Raumbuch.Modell.GebäudeStruktur; // Enthält das Modell der Gebäudestruktur im Raumbuch.Modell.
using Talrovel.Raumbuch.Validation.Result; // Enthält Klassen zum Verwalten von Validierungsergebnissen

namespace Talrovel.Raumbuch.Validation.ValidationRules
{
    internal class VerbrühungsschutzRegel
        : TrinkwasserVerbraucherRegel
    {
        protected internal override IEnumerable<RbValidationResultItem>? ValidateVerbraucher(
            Verbraucher verbraucher,
            Raum raum,
            RaumanforderungsRepository repository)
        {
            var trinkwasserAnforderung = raum.RaumanforderungsIds
                .Select(repository.Find)
                .OfType<TrinkwasserAnforderung>()
                .FirstOrDefault();

            if (trinkwasserAnforderung == null)
                return null;

            if (verbraucher is not Mischverbraucher mischverbraucher)
                return null;

            var isValid = false;

            if (trinkwasserAnforderung.VerbrühschutzWaschtisch && mischverbraucher.VerbraucherVariante == "Waschtisch")
            {
                // Warnt, wenn weder der Verbrühungsschutz überprüft wird noch das Bauteil einen Verbrühungsschutz hat.
                if (!mischverbraucher.VerbrühungsschutzÜberprüfen && !mischverbraucher.BauteilHatVerbrühungsschutz)
                    isValid = true;
            }
            else if (trinkwasserAnforderung.VerbrühschutzDusche)
            {
                if (mischverbraucher.VerbraucherVariante == "Badewanne" || mischverbraucher.VerbraucherVariante == "Dusche")
                {
                    // Warnt, wenn weder der Verbrühungsschutz überprüft wird noch das Bauteil einen Verbrühungsschutz hat.
                    if (!mischverbraucher.VerbrühungsschutzÜberprüfen && !mischverbraucher.BauteilHatVerbrühungsschutz)
                        isValid = true;
                }
            }

            // Gibt ein Validierungselement zurück, wenn der Verbrühungsschutz nicht überprüft wird.
            if (!isValid)
                return null;

            return new RbValidationResultItem[]
            {
                new RbValidationResultItem(
                    RbValidationResultId.VerbrühungsschutzWirdNichtÜberprüft,
                    "Der geforderte Verbrühungsschutz aus dem Raumbuch wird für '" + mischverbraucher.Kurztext1 + " " +
                    mischverbraucher.Kurztext2 + "' nicht überprüft.",
                    "Zur Sicherstellung des geforderten Verbrühungsschutz muss ein thermostatischer Mischer eingesetzt werden.",
                    [mischverbraucher.BauteilHandle])
            };
        }
    }
}

/*
 * Checks whether each consumer's comfort class reaches the PWH comfort class required by its
 * room's first TrinkwasserAnforderung. The consumer's class is read as a string, parsed into
 * VerbraucherKomfortklasse and mapped to KomfortklasseVdi6003, and the two are then compared by
 * their integer values. As in the sibling rules, PrepareValidation clears a flag. The per-consumer
 * overload sets that flag, and the dictionary overload reads it to add one success item when
 * something was checked and no item was reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Common;
using Talrovel.Raumbuch.Modell.DDD;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation.ValidationRules;

internal class KomfortKlassenRegel : TrinkwasserVerbraucherRegel
{
    private bool _existsRaumMitKomfortKlassenÜberprüfung;

    protected override void PrepareValidation(CalculationResult calculationResult)
    {
        _existsRaumMitKomfortKlassenÜberprüfung = false;
    }

    protected internal override IEnumerable<RbValidationResultItem> ValidateVerbraucher(Verbraucher verbraucher, Raum raum, RaumanforderungsRepository repository)
    {
        var verbraucherKomfortProperty = verbraucher as IHatKomfortklasseProperty;
        if (verbraucherKomfortProperty == null)
        {
            return null; // kein Komfortklasse Property
        }

        KomfortklasseVdi6003? vdiKomfortklasse = null;
        // A string that fails to parse skips the consumer. Enum.TryParse also accepts numeric
        // strings, so a number matching no declared member still parses and then makes
        // TryConvertToVdiKomfortklasse throw.
        if (Enum.TryParse(verbraucherKomfortProperty.Komfortklasse, out VerbraucherKomfortklasse klasse))
        {
            var convertedKlasse = TryConvertToVdiKomfortklasse(klasse);
            if (convertedKlasse.HasValue)
            {
                vdiKomfortklasse = convertedKlasse;
            }
        }

        if (!vdiKomfortklasse.HasValue)
        {
            return null; // keine gültige Klasse am Verbraucher
        }

        // The requirement is looked up only after the consumer's class is known, so consumers
        // without a valid class never set the flag.
        var anforderung = raum.RaumanforderungsIds.Select(repository.Find)
            .OfType<TrinkwasserAnforderung>()
            .FirstOrDefault();
        if (anforderung == null)
        {
            return null; // keine TrinkwasserAnforderung im Raum definiert
        }

        // The flag is set before the Ohne check, so rooms that require no comfort class still
        // count as checked and allow the success item.
        _existsRaumMitKomfortKlassenÜberprüfung = true;

        if (anforderung.KomfortklassePwh == KomfortklasseVdi6003.Ohne)
        {
            return null;
        }

        // The check passes when the required class's integer value does not exceed the consumer's.
        // For example, a requirement whose value is 2 is met by a consumer whose value is 2 or 3.
        if ((int) anforderung.KomfortklassePwh <= (int) vdiKomfortklasse)
        {
            return null; // alles in Ordnung
        }

        return new[]
        {
            new RbValidationResultItem(RbValidationResultId.KomfortklasseWirdNichtErreicht,
                $"Die geforderte Komfortklasse '{anforderung.KomfortklassePwh.GetDescription()}' wird für Verbraucher '{verbraucher.ProduktLink}' nicht erreicht.",
                "Bitte erhöhen Sie den Entnahmedurchfluss durch:\r\n" +
                "* Erhöhung des Berechnungsdurchflusses \r\n" +
                "* Erhöhung des verfügbaren Entnahmedurchflusses\r\n" +
                "Bzw. reduzieren Sie das nicht zirkulierende Volumen durch:\r\n" +
                "* Reduzierung der Nennweiten\r\n" +
                "* Kürzen der Teilstrecken bzw. nähere Anbindung der Zirkulation",
                new[] { verbraucher.BauteilHandle },
                new Ortskennzeichnung(verbraucher.OrtsKennzeichnungsSystem ?? ""))
        };
    }

    protected internal override void ValidateVerbraucher(IDictionary<Verbraucher, Raum> verbraucher, RaumanforderungsRepository repository, List<RbValidationResultItem> resultItems)
    {
        if (!verbraucher.Any())
        {
            return;
        }

        // Existing items suppress the success item so that only failures are returned.
        if (resultItems.Any())
        {
            return; // alle Fehler zurückgeben
        }

        if (!_existsRaumMitKomfortKlassenÜberprüfung)
        {
            return;
        }
        
        // alle gut
        resultItems.Add(new RbValidationResultItem(RbValidationResultId.KomfortklasseWirdNichtErreicht_Success, "Die geforderten Komfortklassen werden eingehalten."));
    }

    /// <summary>
    /// Keine maps to null, which skips the consumer, while Null maps to Ohne and is compared like
    /// any other class; any other value throws NotImplementedException.
    /// </summary>
    private static KomfortklasseVdi6003? TryConvertToVdiKomfortklasse(VerbraucherKomfortklasse klasse)
    {
        switch (klasse)
        {
            case VerbraucherKomfortklasse.Keine:
                return null;
            case VerbraucherKomfortklasse.Null:
                return KomfortklasseVdi6003.Ohne;
            case VerbraucherKomfortklasse.I:
                return KomfortklasseVdi6003.Eins;
            case VerbraucherKomfortklasse.II:
                return KomfortklasseVdi6003.Zwei;
            case VerbraucherKomfortklasse.III:
                return KomfortklasseVdi6003.Drei;
            default:
                throw new NotImplementedException($"Unbekannte Verbraucher-Komfortklasse '{klasse}'");
        }
    }
}

/*
 * Checks that each drinking-water consumer's manufacturer and article number appear among the
 * equipment products required for its room, reporting one item per mismatching consumer. The
 * per-consumer overload sets a flag whenever it actually compares a product. PrepareValidation
 * clears that flag, and the dictionary overload reads it to decide whether to add a single success
 * item, so it relies on running after the per-consumer checks of the same pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation.ValidationRules;

internal class AusstattungÜberprüfungsRegel : TrinkwasserVerbraucherRegel
{
    private bool _existsRaumMitVerbraucherUndAusstattungsÜberprüfung;

    protected override void PrepareValidation(CalculationResult calculationResult)
    {
        _existsRaumMitVerbraucherUndAusstattungsÜberprüfung = false;
    }

    protected internal override IEnumerable<RbValidationResultItem> ValidateVerbraucher(Verbraucher verbraucher, Raum raum, RaumanforderungsRepository repository)
    {
        // Only the first RaumAusstattung among the room's requirement ids is used; any further
        // ones are ignored.
        var ausstattung = raum.RaumanforderungsIds
            .Select(repository.Find)
            .OfType<RaumAusstattung>()
            .FirstOrDefault();
        if (ausstattung == null)
        {
            return null;
        }

        var herstellerId = verbraucher.Hersteller.Value;
        var artikelNr = verbraucher.Artikelnummer.Value;
        // Consumers missing either value are skipped and do not count as checked.
        if (string.IsNullOrEmpty(herstellerId) || string.IsNullOrEmpty(artikelNr))
        {
            return null;
        }

        _existsRaumMitVerbraucherUndAusstattungsÜberprüfung = true;

        // Both fields must match on the same product, compared case-insensitively under the
        // invariant culture, so "ab" and "AB" are equal.
        var angefordertesProdukt = ausstattung.AusstattungsProdukte
            .FirstOrDefault(p => string.Compare(p.Hersteller, herstellerId, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                 string.Compare(p.Artikelnummer, artikelNr, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (angefordertesProdukt != null)
        {
            return null;
        }

        return new[]
        {
            new RbValidationResultItem(RbValidationResultId.VerbraucherProduktFehltInAusstattungsAnforderung,
                $"Das ausgewählte Produkt '{verbraucher.ProduktLink}' entspricht nicht der geforderten Ausstattung des Raumes '{verbraucher.OrtsKennzeichnungsSystem}'.",
                null,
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

        // Any existing item suppresses the success item, so failures are reported without it.
        if (resultItems.Any())
        {
            return; // alle Fehler zurückgeben
        }

        // When no room was checked, neither a failure nor a success item is reported.
        if (!_existsRaumMitVerbraucherUndAusstattungsÜberprüfung)
        {
            return; 
        }
        
        // alle gut
        resultItems.Add(new RbValidationResultItem(RbValidationResultId.VerbraucherProduktFehltInAusstattungsAnforderung_Success, "Alle Produkte entsprechen der geforderten Ausstattung."));
    }
}

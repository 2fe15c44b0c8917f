/*
 * Checks that every room whose drinking-water requirement asks for a water meter (PWH or PWC) has
 * a meter in the calculation.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation.ValidationRules;

/// <summary>
/// Matches each room of the room book that asks for a water meter with the location codes of the
/// meters in the calculation. A room counts as covered when its code equals the code of some meter.
/// </summary>
internal class WasserzählerValidierungsRegel : IRbValidationRule
{
    public RbValidationResult Validate(CalculationResult calculationResult, Modell.GebäudeStruktur.Raumbuch raumbuch, RaumanforderungsRepository raumanforderungsRepository)
    {
        var ortskennzeichnungsService = new OrtskennzeichnungsService();
        // Meters without a location code cannot be matched to any room, so they are left out.
        var räumeMitZähler = calculationResult.Components.OfType<Zähler>()
            .Where(z => !string.IsNullOrEmpty(z.OrtsKennzeichnungsSystem))
            .Select(z => new Ortskennzeichnung(z.OrtsKennzeichnungsSystem))
            .ToArray();

        var items = new List<RbValidationResultItem>();
        var existsRaumMitZählerAnforderung = false;
        foreach (var raum in raumbuch.Gebäude.SelectMany(g => g.Geschosse).SelectMany(g => g.Räume))
        {
            // Only the room's first TrinkwasserAnforderung counts, and ids that Find resolves to
            // null are dropped by OfType.
            var anforderung = raum.RaumanforderungsIds.Select(raumanforderungsRepository.Find).OfType<TrinkwasserAnforderung>().FirstOrDefault();
            if (anforderung == null || !(anforderung.WasserzählerPwh || anforderung.WasserzählerPwc))
            {
                continue;
            }

            // Remembered so that a room book with no meter requirement gives an empty result
            // instead of a success item.
            existsRaumMitZählerAnforderung = true;
            var oks = ortskennzeichnungsService.ErmittleOrtskennzeichnung(raumbuch, raum);
            // A single meter with the room's code satisfies the room even when it asks for both a
            // PWH and a PWC meter. For example, a room with both flags set and one meter carrying
            // its code gives no finding.
            if (!räumeMitZähler.Contains(oks))
            {
                items.Add(new RbValidationResultItem(RbValidationResultId.WasserzählerFehlt,
                    $"Für den Raum '{oks}' fordert das Raumbuch einen Wasserzähler, die Berechnung enthält keinen.",
                    "Bitte setzen Sie im Raum einen Wasserzähler ein.",
                    null,
                    oks));
            }
        }

        // Success is reported only when some room asked for a meter and no room lacked one.
        if (existsRaumMitZählerAnforderung && !items.Any())
        {
            items.Add(new RbValidationResultItem(RbValidationResultId.WasserzählerFehlt_Success, "Alle geforderten Wasserzähler sind in der Berechnung enthalten."));
        }

        // When there are no items at all, Errors is empty, so the result counts as valid.
        return new RbValidationResult(items.ToArray());
    }
}

/*
 * Checks that each drinking-water consumer is calculated with the type of use (Nutzungsart) that
 * the room book gives its room.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation.ValidationRules;

/// <summary>
/// Compares each consumer with the first Nutzung requirement of its room. The dictionary overload
/// then adds a single success item when there are consumers and no finding has been collected.
/// </summary>
internal class ÜbereinstimmendeNutzungsartRegel : TrinkwasserVerbraucherRegel
{
    protected internal override IEnumerable<RbValidationResultItem>? ValidateVerbraucher(Verbraucher verbraucher, Raum raum, RaumanforderungsRepository repository)
    {
        // Only the first requirement of type Nutzung counts, and OfType drops ids that Find
        // resolves to null.
        var nutzung = raum.RaumanforderungsIds.Select(repository.Find).OfType<Nutzung>().FirstOrDefault();
        // With no Nutzung in the room book or no use type on the consumer there is nothing to
        // compare, and null adds no finding.
        if (nutzung == null || string.IsNullOrEmpty(verbraucher.Nutzungsart))
        {
            return null;
        }

        var nutzungsart = Nutzungsart.TryGetNutzungsart(nutzung.NutzungsartId);
        // The consumer's text passes when it equals either the raw id or the name looked up from
        // it. With id "X" named "Y", both "X" and "Y" pass. When TryGetNutzungsart returns null,
        // only the id comparison can succeed.
        if (verbraucher.Nutzungsart == nutzung.NutzungsartId || verbraucher.Nutzungsart == nutzungsart?.Name)
        {
            return null;
        }

        // The message names the requirement by its name when that is known and by its id
        // otherwise. A consumer without a location code gets an empty Ortskennzeichnung.
        return new[]
        {
            new RbValidationResultItem(RbValidationResultId.NutzungsartStimmtNichtÜberein,
                $"Der Verbraucher '{verbraucher.ProduktLink}' wird mit der Nutzungsart '{verbraucher.Nutzungsart}' berechnet, das Raumbuch fordert '{nutzungsart?.Name ?? nutzung.NutzungsartId}'.",
                "Bitte passen Sie die Nutzungsart der Berechnung oder die Nutzung im Raumbuch an.",
                new[] { verbraucher.BauteilHandle },
                new Ortskennzeichnung(verbraucher.OrtsKennzeichnungsSystem ?? ""))
        };
    }

    protected internal override void ValidateVerbraucher(IDictionary<Verbraucher, Raum> verbraucher, RaumanforderungsRepository repository, List<RbValidationResultItem> resultItems)
    {
        // With no consumers no item is added at all, not even a success item. Any item already in
        // resultItems also prevents the success item.
        if (!verbraucher.Any() || resultItems.Any())
        {
            return;
        }

        resultItems.Add(new RbValidationResultItem(RbValidationResultId.NutzungsartStimmtNichtÜberein_Success, "Die Nutzungsarten der Verbraucher stimmen mit dem Raumbuch überein."));
    }
}

/*
 * Compares each consumer's PWC and PWH outflow times against the maximum times in the first
 * TrinkwasserAnforderung of its room, reporting one item per exceeded medium. A flag records
 * whether any time was actually compared. PrepareValidation clears it, and the dictionary overload
 * uses it after the per-consumer checks to decide whether to add a single success item.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation.ValidationRules;

internal class AusstoßzeitValidierungsRegel : TrinkwasserVerbraucherRegel
{
    private bool _existsRaumMitAusstoßzeitValidierung;

    protected override void PrepareValidation(CalculationResult calculationResult)
    {
        _existsRaumMitAusstoßzeitValidierung = false;
    }

    protected internal override IEnumerable<RbValidationResultItem> ValidateVerbraucher(Verbraucher verbraucher, Raum raum, RaumanforderungsRepository repository)
    {
        var anforderung = raum.RaumanforderungsIds.Select(repository.Find)
            .OfType<TrinkwasserAnforderung>()
            .FirstOrDefault();
        if (anforderung == null)
        {
            return null;
        }

        // Only mixing and single consumers carry outflow times; any other consumer type leaves
        // both values null and is not checked.
        double? ausstoßzeitPwc = null;
        double? ausstoßzeitPwh = null;

        if (verbraucher is Mischverbraucher mischverbraucher)
        {
            ausstoßzeitPwc = mischverbraucher.AusstoßzeitPwcInSek;
            ausstoßzeitPwh = mischverbraucher.AusstoßzeitPwhInSek;
        }
        else if (verbraucher is Einzelverbraucher einzelverbraucher)
        {
            ausstoßzeitPwc = einzelverbraucher.AusstoßzeitPwcInSek;
            ausstoßzeitPwh = einzelverbraucher.AusstoßzeitPwhInSek;
        }

        var results = new List<RbValidationResultItem>();
        // If the limit has a fractional part, the int cast drops it: a maximum of 10.9 becomes 10,
        // and an outflow time of 10.5 then exceeds it.
        var pwcResult = ValidateAusstoßzeit(verbraucher, ausstoßzeitPwc, (int)anforderung.MaxAusstoßzeitPwc, "PWC");
        if (pwcResult != null)
        {
            results.Add(pwcResult);
        }

        var pwhResult = ValidateAusstoßzeit(verbraucher, ausstoßzeitPwh, (int)anforderung.MaxAusstoßzeitPwh, "PWH");
        if (pwhResult != null)
        {
            results.Add(pwhResult);
        }

        // Returns an empty list, not null, when both times are within their limits or absent.
        return results;
    }

    private RbValidationResultItem ValidateAusstoßzeit(Verbraucher verbraucher, double? ausstoßzeitOderNull, int ausstoßzeitAnforderung, string medium)
    {
        if (!ausstoßzeitOderNull.HasValue)
        {
            return null;
        }

        var ausstoßzeit = ausstoßzeitOderNull.Value;
        // The flag is set for any present time, even one that passes, so passing checks still
        // enable the success item.
        _existsRaumMitAusstoßzeitValidierung = true;
        // The limit is inclusive: 10.0 s against a limit of 10 s passes.
        if ((ausstoßzeit <= ausstoßzeitAnforderung))
        {
            return null;
        }

        // The message shows the int limit and the actual time with one decimal place, so 12.34 s
        // appears as 12.3.
        return new RbValidationResultItem(RbValidationResultId.AusstoßzeitWirdÜberschritten,
            $"Die geforderte {medium}-Ausstoßzeit von {ausstoßzeitAnforderung}s wird im Raum " +
            $"{verbraucher.OrtsKennzeichnungsSystem} überschritten (Ausstoßzeit: {ausstoßzeitOderNull.Value:F1}s).",
            "Bitte überprüfen Sie:\r\n" +
            "* Die Umgebungstemperaturen\r\n" +
            "* Das stagnierende Volumen der Teilstrecke in Dimension und Länge\r\n" +
            "* Die Leitungsführung mit Zwangsdurchströmung PWH bzw. Spültechnik PWC)\r\n" +
            "* Die technischen Daten des Verbrauchers",
            new[] { verbraucher.BauteilHandle },
            new Ortskennzeichnung(verbraucher.OrtsKennzeichnungsSystem ?? ""));
    }

    protected internal override void ValidateVerbraucher(IDictionary<Verbraucher, Raum> verbraucher, RaumanforderungsRepository repository, List<RbValidationResultItem> resultItems)
    {
        if (!verbraucher.Any())
        {
            return;
        }

        // Any existing item, such as an exceeded time, suppresses the success item.
        if (resultItems.Any())
        {
            return; // alle Fehler zurückgeben
        }

        if (!_existsRaumMitAusstoßzeitValidierung)
        {
            return;
        }
        
        // alle gut
        resultItems.Add(new RbValidationResultItem(RbValidationResultId.AusstoßzeitWirdÜberschritten_Success, "Die geforderten Ausstoßzeiten werden eingehalten."));
    }
}

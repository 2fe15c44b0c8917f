/*
 * Builds an RbValidator for a Raumbuch and its room requirements, wiring in a fixed, ordered set
 * of eight validation rules.
 */
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Validation.ValidationRules;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.Validation;

public class RbValidationFactory
{
    public RbValidator CreateValidator(Modell.GebäudeStruktur.Raumbuch raumbuch, Raumanforderung[] raumanforderungen)
    {
        // Order matters here: the validator runs these rules in array order and stops after the
        // first rule that reports a fatal error, so every later rule is skipped in that case.
        var validationRules = new IRbValidationRule[]
        {
            new RaumImBerechnungDokumentRegel(),
            new ÜbereinstimmendeNutzungsartRegel(),
            new VerbrühungsschutzRegel(),
            new AusstattungÜberprüfungsRegel(),
            new KomfortKlassenRegel(),
            new AusstoßzeitValidierungsRegel(),
            new WasserzählerValidierungsRegel(),
            new TemperaturPwcValidierungsRegel(),
        };

        return new RbValidator(raumbuch, raumanforderungen, validationRules);
    }
}

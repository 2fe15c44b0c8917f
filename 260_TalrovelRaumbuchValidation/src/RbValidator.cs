/*
 * Runs each configured rule against a calculation result, the Raumbuch and a requirement
 * repository, and bundles the per-rule results into one RbValidationResult.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation;

public class RbValidator
{
    private readonly RaumanforderungsRepository _raumanforderungsRepository;
    private readonly Modell.GebäudeStruktur.Raumbuch _raumbuch;
    private readonly IRbValidationRule[] _validationRules;

    internal RbValidator(Modell.GebäudeStruktur.Raumbuch raumbuch, Raumanforderung[] raumanforderungen, IRbValidationRule[] validationRules)
    {
        _raumbuch = raumbuch;
        _validationRules = validationRules;

        // The repository is built once here and is shared by all rules across every Validate call.
        _raumanforderungsRepository = new RaumanforderungsRepository();
        _raumanforderungsRepository.AddRange(raumanforderungen);
    }

    public RbValidationResult Validate(CalculationResult calculationResult)
    {
        var results = new List<RbValidationResult>();
        foreach (var regel in _validationRules)
        {
            var result = regel.Validate(calculationResult, _raumbuch, _raumanforderungsRepository);
            results.Add(result);
            // The rule that produced the fatal item is still included in the results; only the
            // rules after it are not run.
            if (result.Items.Any(i => i.IsFatalError))
            {
                break;
            }
        }

        return new RbValidationResult(results.ToArray());
    }
}

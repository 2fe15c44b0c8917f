/*
 * A rule that checks a calculation result against the requirements of the room book.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Raumbuch.Modell.Anforderungen;

using Talrovel.Raumbuch.Validation.Result;

namespace Talrovel.Raumbuch.Validation;

public interface IRbValidationRule
{
    RbValidationResult Validate(CalculationResult calculationResult, Modell.GebäudeStruktur.Raumbuch raumbuch, RaumanforderungsRepository raumanforderungsRepository);
}

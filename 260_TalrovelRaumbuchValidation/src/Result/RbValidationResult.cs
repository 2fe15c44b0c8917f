/*
 * The findings of one rule, or, built from the results of all rules, of the whole validation.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Raumbuch.Validation.Result;

public class RbValidationResult
{
    public RbValidationResult(RbValidationResultItem[] items)
    {
        Items = items;
    }

    public RbValidationResult(RbValidationResult[] results) : this(results.SelectMany(r => r.Items).ToArray())
    {
    }

    public RbValidationResultItem[] Items { get; }

    public IEnumerable<RbValidationResultItem> Errors => Items.Where(i => !i.IsSuccess);

    public bool IsValid => !Errors.Any();
}

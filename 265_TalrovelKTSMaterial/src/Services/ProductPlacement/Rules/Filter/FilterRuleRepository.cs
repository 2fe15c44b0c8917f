/*
 * Indexes a given set of filter rules by their Name in a dictionary that is filled once in the
 * constructor.
 */
using System.Collections.Generic;

namespace Talrovel.KTS.Material.Services.ProductPlacement.Rules.Filter
{
    class FilterRuleRepository
    {
        #region Konstruktoren

        public FilterRuleRepository(FilterRule[] rules)
        {
            FilterRules = new Dictionary<string, FilterRule>();
            foreach (var reg in rules)
            {
                // Add throws on a duplicate or null Name, so each rule needs a unique, non-null
                // Name.
                FilterRules.Add(reg.Name, reg);
            }
        }

        #endregion
        #region Eigenschaften

        public Dictionary<string, FilterRule> FilterRules { get; set; }

        #endregion
    }
}

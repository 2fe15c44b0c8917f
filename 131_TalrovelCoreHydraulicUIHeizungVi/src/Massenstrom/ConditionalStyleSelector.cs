/*
 * Picks a style for each item by running the item through ConditionConverter. It returns the Style
 * of the first rule in Rules whose Value equals the result, and falls back to the base
 * StyleSelector otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    public class ConditionalStyleSelector : StyleSelector
    {
        private List<ConditionalStyleRule> _rules;
        public IValueConverter ConditionConverter { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // ConditionConverter must be set before this is called. It receives only the item,
            // with null target type, parameter and culture.
            object value = ConditionConverter.Convert(item, null, null, null);
            
            foreach (ConditionalStyleRule rule in Rules)
            {
                // object.Equals compares boxed values by type as well, so int 1 does not match
                // long 1; a null Value matches a null result.
                if (Equals(rule.Value, value))
                    return rule.Style;
            }
            return base.SelectStyle(item, container);
        }

        public List<ConditionalStyleRule> Rules => _rules ??= new List<ConditionalStyleRule>();
    }
}

/*
 * One value-to-style pair that ConditionalStyleSelector checks.
 */
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom
{
    public class ConditionalStyleRule
    {
        public object Value { get; set; } 
        public Style Style { get; set; }
    }
}

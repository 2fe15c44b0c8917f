/*
 * Turns the equality conditions of a product set into a text for one piece, which the set
 * optimisation uses as part of its grouping key. Each condition is resolved from the piece's
 * dynamic properties first and otherwise from a member of the same name, read through a compiled
 * expression.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.ProductSet;

namespace Talrovel.Common.Partslist.Services.Optimierung
{
    public static class ProduktSetExtensions
    {
        public static string TryGetGroupText(this EqualityProductSetCondition EqualityProductSetCondition, Stück stück)
        {
            {
                string property = stück.TryGetProperty(EqualityProductSetCondition.Field);
                if (property != null)
                {
                    // A dynamic property that is found gives the form "Field=value".
                    return $"{EqualityProductSetCondition.Field}={stück.TryGetProperty(EqualityProductSetCondition.Field) ?? string.Empty}";
                }
            }

            MemberExpression exp;

            try
            {
                exp = Expression.PropertyOrField(Expression.Constant(stück), EqualityProductSetCondition.Field);
            }
            catch (ArgumentException)
            {
                // A field name with no matching member cannot be evaluated, and null signals that.
                return null;
            }

            // This path returns only the value's text, without the "Field=" prefix, or null when
            // the member holds null.
            var result = Expression.Lambda<Func<object>>(Expression.Convert(exp, typeof(object))).Compile().Invoke()?.ToString();

            return result;
        }

        public static string CreateConditionsGroupText(this ProductSet produktSet, Stück stück)
        {
            if (produktSet.ProductSetConditions == null)
            {
                // A set without conditions gives an empty but non-null text, so its pieces can
                // still be grouped.
                return string.Empty;
            }

            var groupTextTeile = produktSet.ProductSetConditions.Select(c => c.TryGetGroupText(stück)).ToArray();

            // One condition that cannot be resolved makes the whole text null, which keeps the
            // piece out of set building.
            if (groupTextTeile.Any(gt => gt == null))
            {
                return null;
            }

            var groupText = string.Join(";", groupTextTeile);

            return groupText;
        }
    }
}

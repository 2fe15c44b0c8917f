/*
 * Filters validators by sheet number using the sheet attributes on their class or its base
 * classes.
 */
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Extensions
{
    public static class ValidatorExtensions
    {
        public static bool IsBlattspecificValidation(this IValidator validator, int blattnummer)
        {
            var atts = validator
                .GetType()
                .GetCustomAttributes(true)
                .OfType<BlattnummerAttribute>()
                .ToList();
            if (atts.Count > 0)
            {
                // Matches if any attribute has a null list or lists the number; an empty list
                // matches nothing.
                return atts.Any(att => att.Blätter == null || att.Blätter.Contains(blattnummer));
            }

            // Without attributes, the validator applies to every sheet.
            return true;
        }
    }
}

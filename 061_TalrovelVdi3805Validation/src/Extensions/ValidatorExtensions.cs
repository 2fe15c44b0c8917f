using System.Linq;

namespace Talrovel.Vdi3805.Validation.Extensions
{
    public static class ValidatorExtensions
    {
        public static bool IsBlattspecificValidation(this IValidator validator, int blattnummer)
        {
            var att = validator
                .GetType()
                .GetCustomAttributes(true)
                .OfType<BlattnummerAttribute>()
                .SingleOrDefault();
            if (att != null)
            {
                var blätter = att.Blätter;
                if (blätter == null)
                    return true;
                return blätter.Contains(blattnummer);
            }

            return true;
        }
    }
}

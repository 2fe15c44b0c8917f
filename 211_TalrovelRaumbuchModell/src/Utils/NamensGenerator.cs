/*
 * Generates names that no entity in a collection already uses, comparing case-insensitively under
 * the current culture. The copy helper strips any existing copy suffix and then either takes the
 * plain copy suffix or hands a numbered pattern to the counter loop, which formats successive
 * numbers until one is free.
 */
namespace Talrovel.Raumbuch.Modell.Utils
{
    public static class NamensGenerator
    {
        public static string CreateUniqueNameFürKopie<TItemType>(IReadOnlyCollection<TItemType> entities, Func<TItemType, string> getName, string name)
        {
            string newName;
            var kopieIndex = name.IndexOf(" (Kopie", StringComparison.CurrentCultureIgnoreCase);
            var namePattern = name;
            // Index 0 does not count, so a name that itself starts with the suffix is treated as a
            // plain name.
            if (kopieIndex > 0)
            {
                namePattern = name.Substring(0, kopieIndex);
            }
            else
            {
                newName = name + " (Kopie)";
                if (entities.All(vm => string.Compare(getName(vm), newName, StringComparison.CurrentCultureIgnoreCase) != 0))
                {
                    return newName;
                }
            }

            // Numbering starts at 2: copying "Bad" when "Bad (Kopie)" exists gives "Bad (Kopie
            // 2)", and copying "Bad (Kopie 2)" finds it taken and returns "Bad (Kopie 3)".
            return CreateUniqueName(entities, getName, namePattern.Replace("{", "{{").Replace("}", "}}") + " (Kopie {0})", 2);
        }

        public static string CreateUniqueName<TItemType>(IReadOnlyCollection<TItemType> entities,
            Func<TItemType, string> getName, string nameFormat, int startIndex = 1, string? nameWennZähler1 = null)
        {
            var itemNummer = startIndex;
            while (true)
            {
                string name;
                if (nameWennZähler1 != null && itemNummer == 1)
                {
                    name = nameWennZähler1;
                }
                else
                {
                    name = string.Format(nameFormat, itemNummer);
                }

                if (entities.All(vm => string.Compare(getName(vm), name, StringComparison.CurrentCultureIgnoreCase) != 0))
                {
                    return name;
                }

                itemNummer++;
            }
        }
    }
}

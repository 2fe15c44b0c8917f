/*
 * Joins ids into one semicolon-separated string and splits such a string back into ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Utils.Common.Messages.Solutions
{
    public static class Converter
    {
        public static string IdsToString(IEnumerable<string> ids)
        {
            if (ids == null) return "";
            var arr = ids as string[] ?? ids.ToArray();
            // Rejects ids containing ';' because the split in IdsFromString would turn each into
            // two ids.
            var invalid = arr.FirstOrDefault(id => id.Contains(';'));
            if (invalid != null)
                throw new ArgumentException($"IdsToString: die ID darf kein Semikolon enthalten: '{invalid}'");
            return string.Join(";", arr);
        }
        
        /// <summary>
        /// Null gives an empty array; otherwise 'A1;B2' gives 'A1' and 'B2'.
        /// </summary>
        public static string[] IdsFromString(string input) => string.IsNullOrEmpty(input) ? Array.Empty<string>() : input.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToArray();
    }
}

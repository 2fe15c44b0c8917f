using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services.Solutions
{
    public static class Converter
    {
        /// <summary>
        /// Macht aus den IDS ein String welcher mit talrovel valid ist
        /// </summary>
        public static string IdsToString(IEnumerable<string> ids)
        {
            if (ids == null) {
                return "";
            }

            var arr = ids as string[] ?? ids.ToArray();
            var wrongId = arr.FirstOrDefault(id => id.Contains(';'));
            if (wrongId != null) {
                throw new ArgumentException($"IdsToString: die ID darf kein Semikolon enthalten: '{wrongId}'");
            }

            return string.Join(";", arr);
        }

        /// <summary>
        /// Holt aus dem String die individuellen IDS
        /// </summary>
        public static string[] IdsFromString(string input)
        {
            if (string.IsNullOrEmpty(input)) {
                return Array.Empty<string>();
            }

            return input.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToArray();
        }
    }
}

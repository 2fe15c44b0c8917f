/*
 * Encodes an ArticleLink as one string: the first character is a separator absent from both parts,
 * followed by the article number, the separator again, and the manufacturer. Deserialize reads
 * that first character back to split the rest.
 */
using System;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Persistence.Serializers
{
    public class ArticleLinkSerializer
    {
        public string Serialize(ArticleLink articleLink)
        {
            // For example, number "A-1" and manufacturer "acme" contain no '@', giving
            // "@A-1@acme".
            var separatorCharacter = GetFreeSeparatorCharacter(articleLink.ArticleNumber + articleLink.ManufacturerId);
            return string.Format("{0}{1}{2}{3}", separatorCharacter, articleLink.ArticleNumber, separatorCharacter, articleLink.ManufacturerId);
        }

        private char GetFreeSeparatorCharacter(string s)
        {
            var freeSeparatorCharacters = new[] { '@', ':', '\\', '/', '.' };
            foreach (var freeSeparatorCharacter in freeSeparatorCharacters)
            {
                if (!s.Contains(freeSeparatorCharacter))
                {
                    return freeSeparatorCharacter;
                }
            }

            // Thrown only when all five candidate characters occur in the combined text.
            throw new ArgumentException("The string '" + s + "' contains all available separator characters. Therefore, no separator can be determined.", "s");
        }

        private string Escape(string s)
        {
            return s.Replace("@", "@@");
        }

        public ArticleLink Deserialize(string s)
        {
            var separator = s[0];
            // Exactly two parts are required; an empty input fails earlier at s[0]. The parts are
            // passed to ArticleLink in manufacturer-then-number order.
            var parts = s.Substring(1).Split(new[] { separator });
            if (parts.Length != 2)
            {
                throw new ArgumentException();
            }

            return new ArticleLink(parts[1], parts[0]);
        }
    }
}

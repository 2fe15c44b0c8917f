/*
 * Builds display-ready copies of file references for a culture. Each reference is rebuilt with the
 * same link, path, type and language. An empty description is replaced by the localized display
 * value of its reference type.
 */
using System.Globalization;
using System.Linq;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Extensions
{
    public static class FileReferenceExtensions
    {
        public static FileReference[] Translate(this FileReference[] fileReferences, CultureInfo cultureInfo)
        {
            // A null array gives null, and null elements stay null in the result.
            if (fileReferences == null)
                return null;

            var fileReferenceTranslations = fileReferences.Select(fr => Translate(fr, cultureInfo)).ToArray();
            return fileReferenceTranslations;
        }

        public static FileReference Translate(this FileReference fileReference, CultureInfo cultureInfo)
        {
            if (fileReference == null)
                return null;

            var description = fileReference.Description;
            if (string.IsNullOrEmpty(description))
            {
                description = fileReference.ReferenceType.GetDisplayValue(cultureInfo);
            }

            return new FileReference(fileReference.ArticleLink, fileReference.RelativePath, fileReference.ReferenceType, description, fileReference.LanguageId);
        }
    }
}

/*
 * Builds a pipe product description for reports from a linked material article's two short texts,
 * and falls back to the given material string when no article can be found.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;


namespace Talrovel.Core.Hydraulic.Reporting.Common.Extensions
{
    public static class MaterialRepositoryExtensions
    {
        public static string GetRohrProduktBeschreibung(
            this IMaterialRepository materialRepository,
            DatanormLink rohrProduktLink,
            string rohrWerkstoff)
        {
            // A null link and a TryGetArticle call that returns null both end at the rohrWerkstoff
            // fallback below.
            if (rohrProduktLink != null)
            {
               var article = materialRepository.TryGetArticle(rohrProduktLink.ToArticleLink());
                if (article != null)
                {
                    // The texts are joined with one space, so "A" and "B" give "A B"; a null part
                    // adds nothing.
                    return article.ShortText1 + " " + article.ShortText2;
                }
            }

            return rohrWerkstoff;
        }
    }
}

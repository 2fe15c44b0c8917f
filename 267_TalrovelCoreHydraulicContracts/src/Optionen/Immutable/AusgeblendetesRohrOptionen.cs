/*
 * Immutable, serializable record tying an article link to a pipe sequence id and its sequence
 * group id; Optionen holds an array of these as AusgeblendeteRohre.
 */
using System;

using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AusgeblendetesRohrOptionen
    {
        public AusgeblendetesRohrOptionen(ArticleLink articleLink, string rohrFolgenGruppenId, string rohrfolgeId)
        {
            ArticleLink = articleLink;
            RohrFolgenGruppenId = rohrFolgenGruppenId;
            RohrfolgeId = rohrfolgeId;
        }

        public ArticleLink ArticleLink { get; }
        public string RohrFolgenGruppenId { get; }
        public string RohrfolgeId { get; }

        public override string ToString()
        {
            // The group id is left out, so records from different groups with the same sequence
            // and article print alike.
            return $"{RohrfolgeId} - {ArticleLink}";
        }
    }
}

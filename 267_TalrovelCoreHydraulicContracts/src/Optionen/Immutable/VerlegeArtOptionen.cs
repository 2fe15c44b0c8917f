/*
 * Immutable, serializable, sealed record of one laying type: a pipe sequence within a sequence
 * group, its article and whether it is bent. Equality covers all four fields.
 */
using System;
using System.Diagnostics;

using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    [DebuggerDisplay("{RohrFolgenGruppenId} - {RohrfolgeId} - {ArticleLink} (gebogen: {Gebogen})")]
    public sealed class VerlegeArtOptionen
    {
        /// <summary>
        /// Parameter order is group id, sequence id, article link, bent flag, which differs from
        /// the order the properties are assigned in.
        /// </summary>
        public VerlegeArtOptionen(string rohrFolgenGruppenId, string rohrFolgeId, ArticleLink articleLink, bool gebogen)
        {
            RohrFolgenGruppenId = rohrFolgenGruppenId;
            ArticleLink = articleLink;
            RohrfolgeId = rohrFolgeId;
            Gebogen = gebogen;
        }

        public ArticleLink ArticleLink { get; }
        public string RohrFolgenGruppenId { get; }
        public string RohrfolgeId { get; }
        public bool Gebogen { get; }

        /// <summary>
        /// Omits the group id and bent flag, which the debugger display does show.
        /// </summary>
        public override string ToString()
        {
            return $"{RohrfolgeId} - {ArticleLink}";
        }
        public override bool Equals(object obj)
        {
            var o = obj as VerlegeArtOptionen;
            if (o == null)
                return false;

            // The article link must be the same instance; two separate ArticleLink objects make
            // the options unequal even if their contents match.
            if (!ReferenceEquals(ArticleLink, o.ArticleLink))
                return false;

            // String ids compare by value with ==, so two nulls count as equal.
            if (RohrFolgenGruppenId != o.RohrFolgenGruppenId)
                return false;

            if (RohrfolgeId != o.RohrfolgeId)
                return false;

            if (Gebogen != o.Gebogen)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return (ArticleLink?.GetHashCode() ?? 0 ^ RohrfolgeId?.GetHashCode()) ?? 0 ^ Gebogen.GetHashCode();
        }
    }
}

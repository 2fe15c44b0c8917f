/*
 * Immutable entry naming a pipe-sequence group, a pipe sequence, a DatanormLink and a Gebogen
 * flag, with equality defined over all four fields.
 */
using Talrovel.Common.Domaintypes;
using System;
using System.Diagnostics;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    [DebuggerDisplay("{RohrFolgenGruppenId} - {RohrfolgeId} - {DatanormLink} (gebogen: {Gebogen})")]
    public sealed class VerlegeArt
    {
        public VerlegeArt(string rohrFolgenGruppenId, string rohrFolgeId, DatanormLink datanormLink, bool gebogen)
        {
            RohrFolgenGruppenId = rohrFolgenGruppenId;
            DatanormLink = datanormLink;
            RohrfolgeId = rohrFolgeId;
            Gebogen = gebogen;
        }

        public DatanormLink DatanormLink { get; }

        public string RohrFolgenGruppenId { get; }

        public string RohrfolgeId { get; }
        public bool Gebogen { get; }

        public override string ToString()
        {
            // Leaves out the group id and Gebogen, so entries that differ only there print alike.
            return string.Format("{0} - {1}", RohrfolgeId, DatanormLink);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is VerlegeArt other))
            {
                return false;
            }
            // DatanormLink is compared with its != operator, while the string ids compare by
            // value.
            if (DatanormLink != other.DatanormLink)
            {
                return false;
            }
            if (RohrFolgenGruppenId != other.RohrFolgenGruppenId)
            {
                return false;
            }
            if (RohrfolgeId != other.RohrfolgeId)
            {
                return false;
            }
            if (Gebogen != other.Gebogen)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Because ^ binds tighter than ??, the hash is DatanormLink's hash if the link is
            // non-null, else RohrfolgeId's hash, else Gebogen's. For example, a null link and a
            // null RohrfolgeId give Gebogen.GetHashCode().
            return DatanormLink?.GetHashCode()
                ?? RohrfolgeId?.GetHashCode()
                ?? 0 ^ Gebogen.GetHashCode();
        }
    }
}

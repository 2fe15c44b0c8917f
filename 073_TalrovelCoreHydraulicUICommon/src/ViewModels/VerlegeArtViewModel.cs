/*
 * An immutable, serializable value that holds a pipe sequence group id, a sequence id, a Datanorm
 * link and a bent flag. Equality compares all four values. The text form shows only the sequence
 * id and the link, while the debugger view shows all four.
 */
using System;
using System.Diagnostics;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels
{
    [Serializable]
    [DebuggerDisplay("{RohrFolgenGruppenId} - {RohrfolgeId} - {DatanormLink} (gebogen: {Gebogen})")]
    public sealed class VerlegeArtViewModel
    {
        public VerlegeArtViewModel(string rohrFolgenGruppenId, string rohrFolgeId, DatanormLink datanormLink, bool gebogen)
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
            return string.Format("{0} - {1}", RohrfolgeId, DatanormLink);
        }

        /// <summary>
        /// The result is true only when all four values match. A null argument, or one of another
        /// type, gives false. Strings are compared by value.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as VerlegeArtViewModel;
            if (o == null) { return false; }

            if (DatanormLink != o.DatanormLink) { return false; }
            if (RohrFolgenGruppenId != o.RohrFolgenGruppenId) { return false; }
            if (RohrfolgeId != o.RohrfolgeId) { return false; }
            if (Gebogen != o.Gebogen) { return false; }

            return true;
        }

        public override int GetHashCode()
        {
            return DatanormLink?.GetHashCode() ??  0 ^ RohrfolgeId?.GetHashCode() ?? 0 ^ Gebogen.GetHashCode();
        }
    }
}

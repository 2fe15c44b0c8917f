/*
 * Plain data record that identifies a pipe through a DatanormLink and the ids of its pipe-sequence
 * group and pipe sequence.
 */
using System;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    /// <summary>
    ///     Beinhaltet Informationen um welches Rohr es sich handelt.
    /// </summary>
    [Serializable]
    public class AusgeblendetesRohr
    {
        public DatanormLink DatanormLink { get; set; }

        public string RohrFolgenGruppenId { get; set; }

        public string RohrfolgeId { get; set; }
    }
}

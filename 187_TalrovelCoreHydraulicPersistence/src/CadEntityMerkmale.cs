/*
 * Serializable pair of a CAD entity's component features and its built-in parts' section features,
 * keyed by string.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Persistence
{
    [Serializable]
    public class CadEntityMerkmale
    {
        public BauteilMerkmale BauteilMerkmale { get; set; }

        public IDictionary<string, TeilstreckenMerkmale> EinbauteilTeilstreckenMerkmale { get; set; }
    }
}

/*
 * Plain holder pairing one component's features with its per-section features, each section keyed
 * by a string.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Persistence
{
    public class BauteilUndTeilstreckenMerkmale 
    {
        public BauteilMerkmale BauteilMerkmale { get; set; }

        public IDictionary<string, TeilstreckenMerkmale> TeilstreckenMerkmale { get; set; }

    }
}

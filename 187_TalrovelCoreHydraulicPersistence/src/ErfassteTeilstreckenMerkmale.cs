/*
 * Holds a string-keyed dictionary of TeilstreckenMerkmale. The constructor keeps the passed
 * reference without copying or checking for null, so later changes to that dictionary show
 * through.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;


namespace Talrovel.Core.Hydraulic.Persistence
{
    public class ErfassteTeilstreckenMerkmale
    {
        public IDictionary<string, TeilstreckenMerkmale> Merkmale { get; }


        public ErfassteTeilstreckenMerkmale(IDictionary<string, TeilstreckenMerkmale> merkmale)
        {
            Merkmale = merkmale;
        }
    }
}

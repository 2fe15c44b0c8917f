/*
 * Contract for composites: the sub-parts, the part that stands for the whole, and all such
 * representative parts.
 */
using System.Collections.Generic;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IBauteilMitUnterbauteilen
    {
        IEnumerable<IRohrnetzBauteil> Unterbauteile { get; }
        
        Einbauteil Repräsentant { get; }

        IEnumerable<Einbauteil> Repräsentanten { get; }
    }
}

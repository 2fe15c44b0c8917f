/*
 * Pipe segment that ends a section, registered as a section-separator component for the heating,
 * wastewater and drinking-water trades. It adds no state or behaviour of its own and has only a
 * public parameterless constructor.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // wird über Reflektion instanziiert
    [System.Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.TeilstreckenTrenner)]
    [ComponentKind(componentTrade.Abwasser, componentKind.TeilstreckenTrenner)]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.TeilstreckenTrenner)]
    public class TeilstreckenTrenner : PipeSegment, ITeilstreckenBeendendesBauteil
    {
        public TeilstreckenTrenner()
        {
             
        }
    }
}

/*
 * Covariant, typed read access to a component's characteristics.
 */

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IBauteilMitMerkmalen<out TMerkmale> 
        where TMerkmale : BauteilMerkmale, new()
    {
        TMerkmale Merkmale { get; }
    }
}

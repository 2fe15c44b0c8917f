/*
 * Covariant, typed read access to a component's characteristics.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile.Merkmale;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public interface IBauteilMitMerkmalen<out TMerkmale> 
        where TMerkmale : BauteilMerkmale, new()
    {
        TMerkmale Merkmale { get; }
    }
}

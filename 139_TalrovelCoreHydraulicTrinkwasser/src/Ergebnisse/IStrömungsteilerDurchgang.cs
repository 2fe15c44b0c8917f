namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse.Marker
{
    /// <summary>
    /// Marks the through-passage of a flow splitter; a section sums the pressure loss of these
    /// passages apart from its other single resistances.
    /// </summary>
    public interface IStrömungsteilerDurchgang
    {
    }
}

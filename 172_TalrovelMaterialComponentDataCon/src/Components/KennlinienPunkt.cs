/*
 * Immutable X/Y pair; the Kennlinie properties of components are arrays of these.
 */
namespace Talrovel.Material.ComponentData.Contracts.Components
{
    public class KennlinienPunkt
    {
        public KennlinienPunkt(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}

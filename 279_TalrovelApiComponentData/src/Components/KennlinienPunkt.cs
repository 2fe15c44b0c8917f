/*
 * One X/Y point; arrays of these hold the Kennlinien of components.
 */
namespace Talrovel.Api.ComponentData.Components;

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

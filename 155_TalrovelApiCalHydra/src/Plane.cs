/*
 * A storey handed to CalHydra (ICalHydraApplication.ImportPlanes): its name and its height in m.
 */
namespace Talrovel.Api.CalHydra
{
    public class Plane
    {
        public Plane(string name, double height)
        {
            Name = name;
            Height = height;
        }

        public string Name { get; }

        public double Height { get; }
    }
}

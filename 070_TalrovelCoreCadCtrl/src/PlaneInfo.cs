/*
 * Named floor plane with an optional elevation; ToString shows the name, plus the elevation to two
 * decimals when present, e.g. "Level 1 (3.50)".
 */
namespace Talrovel.Core.CadCtrl
{
    public class PlaneInfo
    {
        public PlaneInfo(string name) : this(name, null)
        {
        }

        public PlaneInfo(string name, double? elevation)
        {
            Name = name;
            Elevation = elevation;
        }

        public string Name { get; }
        public double? Elevation { get; }

        public override string ToString()
        {
            if (!Elevation.HasValue)
                return Name;

            return $"{Name} ({Elevation:F2})";
        }
    }
}

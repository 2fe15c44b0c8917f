using System.Collections.Generic;
using Talrovel.Core.EntityModel.Beschriftung;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung
{
    /// <summary>
    /// A way to place a label: the positions it tries and the cost of each.
    /// </summary>
    public interface IPositionierungsStrategie
    {
        BeschriftungsPosition Name { get; }

        IEnumerable<Point3d> GetZuPrüfendePositionen();

        double KostenFunction(Point3d position, int anzahlVerdeckterPixel);
    }
}

using System.Collections.Generic;
using Talrovel.Core.Produktdaten.Services.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    /// <summary>
    /// Vergleicht 2 Produkte anhand von Anschluss1 und Anschluss2 (nach Wert, wie im Adapter-Cache).
    /// </summary>
    public class Anschluss1Anschluss2EqualityComparer : IEqualityComparer<IAdapter>
    {
        public bool Equals(IAdapter x, IAdapter y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return Equals(x.Anschluss1?.CreateGeometrieAnschlussDaten(), y.Anschluss1?.CreateGeometrieAnschlussDaten())
                   && Equals(x.Anschluss2?.CreateGeometrieAnschlussDaten(), y.Anschluss2?.CreateGeometrieAnschlussDaten());
        }

        public int GetHashCode(IAdapter obj)
        {
            unchecked
            {
                return ((obj.Anschluss1?.CreateGeometrieAnschlussDaten().GetHashCode() ?? 0) * 397)
                       ^ (obj.Anschluss2?.CreateGeometrieAnschlussDaten().GetHashCode() ?? 0);
            }
        }
    }
}

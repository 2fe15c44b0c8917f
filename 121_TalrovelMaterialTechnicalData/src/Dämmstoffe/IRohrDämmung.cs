using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.Dämmstoffe
{
  /// <summary>
  /// Pipe insulation product with thickness and thermal conductivity.
  /// </summary>
  public interface IRohrDämmung: IProdukt
  {
    Länge Dicke { get; }
    /// <summary>
    /// Nullable, so an insulation may carry no inner diameter.
    /// </summary>
    Durchmesser? Innendurchmesser { get; }
    Wärmeleitfähigkeit Wärmeleitfähigkeit { get; }

    /// <summary>
    ///  Ist die Dämmschale ein Wickel-Dämmstoff (z.B Armaflex) oder eine Wanddicke-basierenden Schale (z.B Nadelvlies (Thermolin))
    /// </summary>
    Boolean IswickelDämmung { get; }
  }
}

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
  using System;

  #region Using Directives

  #endregion Using Directives

  /// <summary>
  /// Trinkwasservalidierungsoptionen
  /// </summary>
  [Serializable]
  public class TrinkwasserValidierungsOptionen
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="duscheUndBadewannenAufVerbrühschutzPrüfen">Flag, ob Dusche und Badewanne auf Verbrühschutz geprüft werden</param>
    /// <param name="waschtischeAufVerbrühschutzPrüfen">Flag, ob Waschtische auf Verbrühschutz geprüft werden</param>
    public TrinkwasserValidierungsOptionen(bool duscheUndBadewannenAufVerbrühschutzPrüfen, bool waschtischeAufVerbrühschutzPrüfen)
    {
      // Both checks are independent: one flag covers shower and bathtub, the other washbasins, so
      // either can be enabled without the other.
      DuscheUndBadewannenAufVerbrühschutzPrüfen = duscheUndBadewannenAufVerbrühschutzPrüfen;
      WaschtischeAufVerbrühschutzPrüfen = waschtischeAufVerbrühschutzPrüfen;
    }

    #region Public Properties

    /// <summary>
    /// Verbühschutzprüfung für Dusche und Badewanne, bzw. bezogen auf die Wassertemperatur am Dusch- und Badewannenkopf
    /// </summary>
    public bool DuscheUndBadewannenAufVerbrühschutzPrüfen { get; }

    /// <summary>
    /// Waschtischekprüfung, bzw. bezogen auf die Wassertemperatur am Waschtisch
    /// </summary>
    public bool WaschtischeAufVerbrühschutzPrüfen { get; }

    #endregion Public Properties
  }
}

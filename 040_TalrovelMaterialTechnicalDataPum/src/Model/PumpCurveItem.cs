using System;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
  /// <summary>
  /// Ein PumpCurveItem ist ein einzelner Wert auf der <see cref="IPumpLevel.PumpCurve"/>. Es liefert Werte
  /// für die Förderhöhe, den Volumenstrom und die Leitungsaufnahme.
  /// Ein PumpCurveItem kann durch ein Extrapolieren entstehen.
  /// </summary>
  [Serializable]
  public class PumpCurveItem : IPumpCurveItem
  {
    public double Förderhöhe { get; set; }
    public double Leistungsaufnahme { get; set; }
    public double Volumenstrom { get; set; }
    /// <summary>
    /// Set only through the constructor, so whether a point was extrapolated stays fixed once
    /// created.
    /// </summary>
    public bool Extrapoliert { get; }

    /// <summary>
    /// Volumenstrom comes first here, unlike the property order.
    /// </summary>
    public PumpCurveItem(double volumenstrom, double förderhöhe, double leistungsaufnahme, bool extrapoliert = false)
    {
      Volumenstrom = volumenstrom;
      Förderhöhe = förderhöhe;
      Leistungsaufnahme = leistungsaufnahme;
      Extrapoliert = extrapoliert;
    }
  }
}

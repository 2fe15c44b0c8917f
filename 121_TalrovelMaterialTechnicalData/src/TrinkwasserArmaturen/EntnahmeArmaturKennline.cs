/*
 * Computes flow rates of drinking-water taps from a rated flow and a minimum flow pressure. Each
 * rate is scaled by the square root of a pressure ratio against the fixed reference P0FlkInHPa.
 * BerechneOberenDurchflussAusVrWert first averages the minimum flow pressure with that reference
 * via GetBerechnungsDruck. Its result can then go into
 * BerechneEntnahmeVolumenstromAnhandOberenDurchfluss for a given tapping pressure.
 * VolumenstromUndFließdruck just carries a flow, a pressure and a flag together.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
  public static class EntnahmeArmaturKennline
  {
    public const double P0FlkInHPa = 3000;

    /// <summary>
    /// VL=Vf√(Pfl/P0fl)
    /// </summary>
    /// <param name="vR">berechnungsDurchfluss in l/s</param>
    /// <param name="mindestFließdruck">mindestFließdruck in hPa</param>
    /// <returns>durchflussWert vo in l/s</returns>
    public static Volumenstrom BerechneOberenDurchflussAusVrWert(Volumenstrom vR, Druck mindestFließdruck)
    {
      var pY = GetBerechnungsDruck(mindestFließdruck).InHPa;
      // Example: vR 0.1 l/s and a minimum flow pressure of 1000 hPa give pY = (1000 + 3000) / 2 =
      // 2000, so the result is 0.1 / √(2000/3000) ≈ 0.1225 l/s.
      var volumenstrom = Volumenstrom.FromLtrProSek(vR.InLtrProSek / Math.Sqrt(pY / P0FlkInHPa));
      return volumenstrom;
    }

    /// <summary>
    /// VE=Vo√(Pe/P0fl)
    /// </summary>
    /// <param name="obererDurchflussVo">obererDurchflussVo in l/s</param>
    /// <param name="entnahmeDruckPe">entnahmeDruckPe in hPa</param>
    /// <returns>entnahmeVolumenstromVe in l/s</returns>
    public static Volumenstrom BerechneEntnahmeVolumenstromAnhandOberenDurchfluss(Volumenstrom obererDurchflussVo, Druck entnahmeDruckPe)
    {
      // At Pe equal to 3000 hPa the factor is 1 and Ve equals Vo; at 1500 hPa the factor is about
      // 0.707.
      var entnahmeVolumenstromVe = Volumenstrom.FromLtrProSek(obererDurchflussVo.InLtrProSek * Math.Sqrt(entnahmeDruckPe.InHPa / P0FlkInHPa));
      return entnahmeVolumenstromVe;
    }

    /// <summary>
    /// Berechnet (Pe+Pfl)/2
    /// </summary>
    /// <param name="mindestFließdruck">Pfl in hPa</param>
    /// <returns>(Pe+Pfl)/2</returns>
    public static Druck GetBerechnungsDruck(Druck mindestFließdruck)
    {
      return Druck.FromHPa((mindestFließdruck.InHPa + P0FlkInHPa) / 2);
    }
  }

  public class VolumenstromUndFließdruck
  {
    public Volumenstrom BerechnungsDurchfluss { get; }
    public Druck MindestFließdruck { get; }
    public bool IstBerechnungsDurchflussNachDin { get; }

    public VolumenstromUndFließdruck(Volumenstrom berechnungsDurchfluss, Druck mindestFließdruck, bool istBerechnungsDurchflussNachDin)
    {
      BerechnungsDurchfluss = berechnungsDurchfluss;
      MindestFließdruck = mindestFließdruck;
      IstBerechnungsDurchflussNachDin = istBerechnungsDurchflussNachDin;
    }
  }
}

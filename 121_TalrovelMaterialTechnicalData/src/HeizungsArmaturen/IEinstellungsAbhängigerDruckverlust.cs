using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Applicable wenn der Druckverlust nicht nur von der Nennweite, sondern auch von der Einstellung bzw. der Regeldifferenz abhängen
  /// </summary>
  public interface IEinstellungsAbhängigerDruckverlust
  {
    /// <summary>
    /// Berechnet den Druckverlust bei gegebener Regeldifferenz und einem Volumenstrom.
    /// </summary>
    /// <param name="auslegungsVolumenstrom">The auslegungs volumenstrom.</param>
    /// <param name="einstellung">The einstellung.</param>
    /// <param name="regelDifferenz">Optional, wird wenn nicht angegeben auf die Standardwerte für die Armatur gerundet.</param>
    /// <returns></returns>
    DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, VentilEinstellung einstellung, double? regelDifferenz = null);
  }
}

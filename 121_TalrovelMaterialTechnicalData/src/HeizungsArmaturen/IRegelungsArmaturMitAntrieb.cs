using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Repräsentiert eine Regelungsarmatur mit Antrieb
  /// </summary>
  public interface IRegelungsArmaturMitAntrieb: IHeizungsArmatur, INennweitenUnabhängigerDruckverlust, IProduktMitAnschlüssen
  {
        /// <summary>
        ///  Darf technisch als Flow/Anschluss 1 angesehen werden
        /// </summary>
        IGeometrieAnschlussDaten Anschluss1 { get; }
        /// <summary>
        ///  Anschluss der an einem Anschluss anliegt, an dem auch der Rücklauf anliegen darf
        /// </summary>
        IGeometrieAnschlussDaten Anschluss2 { get; }
    /// <summary>
    ///  Anschluss für die Bypasssicherung
    /// </summary>
    IGeometrieAnschlussDaten BypassAnschluss { get; }
    }
}

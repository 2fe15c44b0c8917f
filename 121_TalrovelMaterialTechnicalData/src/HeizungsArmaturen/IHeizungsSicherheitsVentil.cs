using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Repräsentiert ein Heizungssicherheitsventil
  /// </summary>
  public interface IHeizungsSicherheitsVentil : IHeizungsArmatur, IEndständigesHeizungsBauteil
  {
    /// <summary>
    ///  WärmeerzeugerKennlinien
    /// </summary>
    IEinsatzBereichsKennlinien<Leistung> WärmeerzeugerKennlinien { get; }
    /// <summary>
    ///  Solaranlagen
    /// </summary>
    IEinsatzBereichsKennlinien<Fläche> SolaranlagenKennlinien { get; }
    /// <summary>
    ///  Kühlsystem Ausdehnungsgefäss
    /// </summary>
    IEinsatzBereichsKennlinien<Volumenstrom> KühlsystemAusdehnungsgefäßKennlinien { get; }

    /// <summary>
    ///  Einsatzbereiche
    /// </summary>
    EinsatzBereich[] EinsatzBereiche { get; }
  }
}

using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  /// <summary>
  /// Builds characteristic-curve parameters for an installed fitting on a given flow path, segment
  /// and operating case.
  /// </summary>
  public interface IKennlinienParameterFactory
  {
    /// <summary>
    /// Creates the kennlinien part of the parameter. If not possible, the kennlinien property will be null.
    /// </summary>
    KennlinienParameter TryCreateParameter(
      IProdukt produkt,
      Einbauteil einbauteil,
      IFließweg fließweg,
      Teilstrecke teilstrecke,
      BetriebsFall betriebsFall,
      bool forReport,
      IKennlinienDependencies dependencies);
  }
}

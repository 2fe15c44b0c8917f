using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Interface.DHCI;

namespace Talrovel.Studio.Heizlast.Dhci {
  /// <summary>
  /// Pairs a DHCI heating surface with the CAD entity built from it.
  /// </summary>
  public class HeizflaechenItem {

    /// <summary>
    /// Die dhci Datenschnittstelle des Flaecheheizelements
    /// </summary>
    public IDHCIObjHeizflaechenBasisDaten DhciHeizflaeche { get; private set; }

    /// <summary>
    /// Die HeizflaechenBasisEntity, aus der die Heizungsflaeche aufgebaut ist
    /// </summary>
    public HeizflaechenBasisEntity HeizflaechenEntity { get; private set; }

    // --------------------------------------------------- Construction

    public HeizflaechenItem(HeizflaechenBasisEntity heizflaechenEntity, IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche) {
      HeizflaechenEntity = heizflaechenEntity;
      DhciHeizflaeche = dhciHeizflaeche;
    }

  }
}

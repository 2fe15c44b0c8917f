using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.ReihenBauteile;

/// <summary>
/// Reihenbauteil zur Steuerung / Regelung der Bauteile (IEinzelWiderstand-Bauteile)
/// </summary>
[Serializable]
public abstract class FluidReihenBauteil : ReihenBauteil, IEinzelWiderstand
{
    #region IEinzelWiderstand
    /// <inheritdoc />
    public virtual DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung) => Einbauteile.OfType<IEinzelWiderstand>().Select(einbauteil => einbauteil.BerechneDruckverlust(fluid, auslegungsVolumenstrom, temperatur, innenDurchMesser, teilstreckenFließrichtung)).Sum();

    /// <inheritdoc />
    public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null) => Einbauteile.OfType<INennweitenUnabhängigerDruckverlust>().Select(einbauteil => einbauteil.BerechneDruckverlust(auslegungsVolumenstrom)).Sum();
    #endregion
}

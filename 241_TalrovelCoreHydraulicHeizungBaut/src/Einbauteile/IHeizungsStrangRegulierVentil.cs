// ReSharper disable once CheckNamespace
using Talrovel.Material.TechnicalData;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

// ReSharper disable CheckNamespace
// ReSharper restore CheckNamespace

public interface IHeizungsStrangRegulierVentil : IEinfachesHeizungsStrangRegulierVentil, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IRohrnetzBauteil
{
    /// <summary>
    /// Pairs this strand regulating valve with a separating shut-off valve as its partner symbol;
    /// it can be read and written freely, and the contract makes no checks.
    /// </summary>
    AbsperrVentilTeilstreckentrennend PartnerSymbol { get; set; }
}

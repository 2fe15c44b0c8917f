/*
 * Contract for a thermostatic valve with a product to size and a pressure loss that does not
 * depend on nominal width; it adds nullable maximum differential pressure, nominal width, target
 * Kv and RegelDifferenz.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

public interface IThermostatventil : IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt, IRohrnetzBauteil, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble
{
    DruckVerlust? MaximalerDifferenzDruck { get; }
    int? Nennweite { get; }
    KvWert? KvSollWert { get; }
    double? RegelDifferenz { get; }
}

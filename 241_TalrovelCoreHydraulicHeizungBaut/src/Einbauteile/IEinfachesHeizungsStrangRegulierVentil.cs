using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

/// <summary>
/// Ein Strangregulierventil, dessen Druckverlust nicht von der Nennweite der Teilstrecke abhängt.
/// </summary>
public interface IEinfachesHeizungsStrangRegulierVentil : INennweitenUnabhängigerDruckverlust
{
}

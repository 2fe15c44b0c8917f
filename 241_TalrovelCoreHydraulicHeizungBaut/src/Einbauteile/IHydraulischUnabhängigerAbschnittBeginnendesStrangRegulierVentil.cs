namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

/// <summary>
/// A regulating valve that begins a hydraulically independent section (the differential-pressure
/// regulator): the balancing of 167 sizes it with the regulator's valve parameters.
/// </summary>
public interface IHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil
{
}

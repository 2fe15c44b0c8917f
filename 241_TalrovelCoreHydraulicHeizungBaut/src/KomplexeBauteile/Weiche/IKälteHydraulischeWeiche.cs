namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;

/// <summary>
/// Eine hydraulische Weiche in einem Kältenetz: für sie gelten die Kältetemperaturen der Optionen.
/// </summary>
public interface IKälteHydraulischeWeiche
{
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;

/// <summary>
/// Ein Mischer in einem Kältekreis: für ihn gelten die Kältetemperaturen der Optionen.
/// </summary>
public interface IKälteMischer
{
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;

/// <summary>
/// Ein Mischer in einem Heizungskreis.
/// </summary>
public interface IHeizungsMischer
{
}

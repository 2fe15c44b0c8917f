namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

/// <summary>
/// Ein thermischer Verbraucher, der Kälte abnimmt.
/// </summary>
public interface IKälteVerbraucher : IThermischerVerbraucher
{
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;

/// <summary>
/// Ein thermischer Erzeuger, der Kälte liefert (Kälteerzeuger, Kältetauscher, Übergabepunkt Kälte).
/// </summary>
public interface IKälteErzeuger : IThermischerErzeuger
{
}

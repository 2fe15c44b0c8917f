namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;

/// <summary>
/// Ein thermischer Erzeuger, der Wärme liefert (Kessel, Therme, Wärmetauscher, Übergabepunkt Heizung).
/// </summary>
public interface IWärmeErzeuger : IThermischerErzeuger
{
}

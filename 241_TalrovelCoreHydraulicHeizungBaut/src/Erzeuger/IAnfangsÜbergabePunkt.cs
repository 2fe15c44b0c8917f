namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;

/// <summary>
/// Ein Übergabepunkt am Anfang eines Netzes, der an Stelle eines Erzeugers steht.
/// </summary>
public interface IAnfangsÜbergabePunkt : IThermischerErzeuger
{
}

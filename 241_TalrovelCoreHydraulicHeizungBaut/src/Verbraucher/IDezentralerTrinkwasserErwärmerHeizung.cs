namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

/// <summary>
/// Ein dezentraler Trinkwassererwärmer am Heizungsnetz (Wohnungsübergabestation, Thermostation);
/// seine Leistung geht in die Gleichzeitigkeit der Trinkwassererwärmung ein.
/// </summary>
public interface IDezentralerTrinkwasserErwärmerHeizung : IThermischerVerbraucher
{
}

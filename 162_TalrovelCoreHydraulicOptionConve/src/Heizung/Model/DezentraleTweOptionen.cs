/*
 * Holds the serializable settings for decentralised drinking-water heating: a simultaneity id plus
 * four temperatures, all preset from HeizungsOptionenDefaults in the constructor. The immutable
 * converter copies all five values into TrinkwasserErwärmungsOptionen.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.PinkPersistence.Behaviors;
using Talrovel.Core.PinkPersistence.Schema;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung.Model;

[Serializable]
public class DezentraleTweOptionen : Shared.ServiceRuleOptions
{
    private string _gleichzeitigkeitId;
    private Temperatur _pwcEintrittsTemperatur;

    public string GleichzeitigkeitId
    {
        get { return _gleichzeitigkeitId; }
        set
        {
            _gleichzeitigkeitId = value;
        }
    }

    public DezentraleTweOptionen()
    {
        // The simultaneity id is stored as the text of StandardGleichzeitigkeiten.Frei, not as the
        // enum value itself.
        GleichzeitigkeitId = StandardGleichzeitigkeiten.Frei.ToString();
        PwcEintrittsTemperatur = HeizungsOptionenDefaults.PwcEintrittsTemperatur;
        DezentralePwhTemperaturOhneZirkulation = HeizungsOptionenDefaults.DezentralePwhTemperaturOhneZirkulation;
        DezentralePwhTemperaturMitZirkulation = HeizungsOptionenDefaults.DezentralePwhTemperaturMitZirkulation;
        PwhTemperaturFürTrinkwasserErwärmer = HeizungsOptionenDefaults.PwhTemperaturFürTrinkwasserErwärmer;
    }

    /// <summary>
    /// Empty: changing manufacturer options leaves these values as they are.
    /// </summary>
    public void OnSettingManufacturerOptions(object oldOptions)
    {
    }

    public Temperatur PwcEintrittsTemperatur
    {
        get { return _pwcEintrittsTemperatur; }
        set
        {
            _pwcEintrittsTemperatur = value;
        }
    }

    public Temperatur DezentralePwhTemperaturOhneZirkulation { get; set; }

    public Temperatur DezentralePwhTemperaturMitZirkulation { get; set; }

    /// <summary>
    /// With no setter, this property can only be assigned in the constructor, so in the shown code
    /// it always keeps its default value.
    /// </summary>
    public Temperatur PwhTemperaturFürTrinkwasserErwärmer { get; }
}

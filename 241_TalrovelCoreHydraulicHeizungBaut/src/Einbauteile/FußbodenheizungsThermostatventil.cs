/*
 * Series component whose only Einbauteil is one StatischesThermostatventil, created once in the
 * constructor and exposed read-only.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Fussbodenheizung_Thermostatkopf)]
public class FußbodenheizungsThermostatventil : ReihenBauteil
{
    public FußbodenheizungsThermostatventil()
    {
        Thermostatventil = new StatischesThermostatventil();
        
        // Einbauteile and Thermostatventil refer to the same valve instance.
        Einbauteile = new[] {Thermostatventil};
    }
    public StatischesThermostatventil Thermostatventil { get; }

    public override string[] TypNamen => new[] { Resources.BauteilTyp_FußbodenheizungsThermostatventil };
}

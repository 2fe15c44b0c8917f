/*
 * Series component whose only Einbauteil is one Rücklaufverschraubung, created with
 * FestgelegtIstVoreinzustellen set to true. The same instance is exposed read-only through the
 * Rücklaufverschraubung property.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Fussbodenheizung_Ruecklaufverschraubung)]
public class FußbodenheizungsRücklaufverschraubung : ReihenBauteil
{
    public FußbodenheizungsRücklaufverschraubung()
    {
        Rücklaufverschraubung = new Rücklaufverschraubung
        {
            Merkmale = { FestgelegtIstVoreinzustellen = true }
        };
        
        // Einbauteile holds the exact instance the property returns, so both refer to one fitting.
        Einbauteile = new[] {Rücklaufverschraubung};
    }
    public Rücklaufverschraubung Rücklaufverschraubung { get; }

    public override string[] TypNamen => new[] { Resources.BauteilTyp_FußbodenheizungsRücklaufverschraubung };
}

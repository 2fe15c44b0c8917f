namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;

/// <summary>
///  Erkennungsklasse für Abwasser T- Stück
/// </summary>
public class AbwasserTstückErfassungsRegel : TstückErfassungsRegel
{
    /// <summary>
    /// Erstellt ein Abwasser-T-Stück.
    /// </summary>
    protected override Tstück CreateTstück() => new AbwasserTstück();
}

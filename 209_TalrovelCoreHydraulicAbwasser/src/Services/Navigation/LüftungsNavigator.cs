using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;

/// <summary>
/// Navigiert entlang von Bauteilen und deren Anschlüssen, sodass überprüft werden kann, ob jedes Bauteil für die Ermittlung der Anfangs-/Endbauteile plausibel ist.
/// </summary>
public class LüftungsNavigator : NetworkNavigator
{
    /// <inheritdoc />
    public override Medium[] BesuchbareMedien => [Medium.Luft, Medium.Undefined];

    /// <inheritdoc />
    public override bool IstSammelNetzwerkNavigator => false;
}

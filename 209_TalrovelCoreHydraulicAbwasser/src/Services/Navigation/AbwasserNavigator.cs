using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;

/// <summary>
/// Navigiert entlang von Bauteilen und deren Anschlüssen, sodass überprüft werden kann, ob jedes Bauteil für die Ermittlung der Anfangs-/Endbauteile plausibel ist.
/// </summary>
public class AbwasserNavigator : NetworkNavigator
{
    /// <inheritdoc />
    public override Medium[] BesuchbareMedien => [Medium.SchmutzWasser, Medium.Schmutzwasser, Medium.Abwasser, Medium.Fett,
        Medium.RegenWasser, Medium.Regenwasser, Medium.Mischwasser, Medium.NotEntwässerung, Medium.DruckentwässerungHebeanlage, Medium.Ölhaltigesschmutzwasser, Medium.Undefined];

    /// <inheritdoc />
    public override bool IstSammelNetzwerkNavigator => true;
}

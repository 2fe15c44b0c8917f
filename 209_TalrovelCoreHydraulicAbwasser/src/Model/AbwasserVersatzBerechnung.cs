/*
 * Adapts the static VersatzBerechnung routine to the IAbwasserVersatzBerechnung interface, so
 * callers get a section's horizontal and vertical offset through a replaceable instance.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    internal class AbwasserVersatzBerechnung : IAbwasserVersatzBerechnung
    {
        public void BerechneHorizontalenUndVertikalenVersatz(Teilstrecke teilstrecke, out Länge horizontalerVersatz, out Länge vertikalerVersatz)
        {
            VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(teilstrecke, out horizontalerVersatz, out vertikalerVersatz);
        }
    }
}

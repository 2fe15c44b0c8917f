/*
 * Computes the horizontal and vertical offset of one pipe section and returns both lengths through
 * out parameters.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IAbwasserVersatzBerechnung
    {
        void BerechneHorizontalenUndVertikalenVersatz(Teilstrecke teilstrecke, out Länge horizontalerVersatz, out Länge vertikalerVersatz);
    }

}

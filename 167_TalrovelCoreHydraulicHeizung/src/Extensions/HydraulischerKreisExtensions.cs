/*
 * Finds the heat consumer of a hydraulic circuit by applying TryGetVerbraucher to the circuit's
 * last supply section.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class HydraulischerKreisExtensions
    {
        public static IThermischerVerbraucher TryGetWärmeVerbraucher(this IHydraulischerKreis hydraulischerKreis)
        {
            return hydraulischerKreis.LetzteVorlaufTeilstrecke.TryGetVerbraucher();
        }
    }
}

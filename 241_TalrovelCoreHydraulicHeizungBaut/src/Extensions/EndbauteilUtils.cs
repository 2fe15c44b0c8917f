/*
 * Collects the built-in parts of a flow path or of a single section. It passes them to the
 * GetEndbauteile overload that takes those parts and returns that overload's TEndbauteil array.
 * For a flow path, the parts of all its sections are first flattened into one array, in section
 * order.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static partial class EndbauteilUtils
    {
        public static TEndbauteil[] GetEndbauteile<TEndbauteil>(IFluidFließweg fließweg) where TEndbauteil : IEndbauteil
        {
            return GetEndbauteile<TEndbauteil>(fließweg.Teilstrecken.SelectMany(ts => ts.Einbauteile).ToArray());
        }

        public static TEndbauteil[] GetEndbauteile<TEndbauteil>(this Teilstrecke teilstrecke) where TEndbauteil : IEndbauteil
        {
            return GetEndbauteile<TEndbauteil>(teilstrecke.Einbauteile);
        }
    }
}

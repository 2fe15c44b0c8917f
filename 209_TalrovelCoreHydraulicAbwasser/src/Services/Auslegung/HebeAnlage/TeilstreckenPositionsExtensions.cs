using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage
{
    internal static class TeilstreckenPositionsExtensions
    {
        /// <summary>
        /// Where the medium enters the section in the given flow direction; null when the connection
        /// there has no position.
        /// </summary>
        public static Point3D? TryGetEingangsPosition(this Teilstrecke teilstrecke, Fließrichtung fließrichtung)
        {
            return fließrichtung == Fließrichtung.VonEndeNachStart ? TryGetEndPosition(teilstrecke) : TryGetStartPosition(teilstrecke);
        }

        /// <summary>
        /// Where the medium leaves the section in the given flow direction; null when the connection
        /// there has no position.
        /// </summary>
        public static Point3D? TryGetAusgangsPosition(this Teilstrecke teilstrecke, Fließrichtung fließrichtung)
        {
            return fließrichtung == Fließrichtung.VonEndeNachStart ? TryGetStartPosition(teilstrecke) : TryGetEndPosition(teilstrecke);
        }

        private static Point3D? TryGetStartPosition(Teilstrecke teilstrecke) =>
            teilstrecke.AusgangVonBauteilAnStartNode?.TryGetAnschlussPosition() ?? teilstrecke.EingangVonBauteilAnStartNode?.TryGetAnschlussPosition();

        private static Point3D? TryGetEndPosition(Teilstrecke teilstrecke) =>
            teilstrecke.EingangVonBauteilAnEndNode?.TryGetAnschlussPosition() ?? teilstrecke.AusgangVonBauteilAnEndNode?.TryGetAnschlussPosition();
    }
}

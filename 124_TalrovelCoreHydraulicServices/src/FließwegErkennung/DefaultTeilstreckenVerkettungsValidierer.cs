using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    /// <summary>
    /// Validierer für Teilstreckenverkettungen, der immer <c>true</c> liefert. Das Problem der Ringschlüsse bop->
    /// pnb-> pnv -> bop-> pnb etc. ist ausgebaut.
    /// </summary>
    public class DefaultTeilstreckenVerkettungsValidierer : ITeilstreckenVerkettungsValidierer
    {
        /// <summary>
        /// Accepts every pair, so no section is ever rejected as a successor when chains are built.
        /// </summary>
        public bool IsValid(Teilstrecke teilstrecke1, Teilstrecke teilstrecke2)
        {
            return true;
        }
    }
}

/*
 * Labels a segment for the log as its medium, name and id in parentheses, with no separator
 * between medium and name.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    internal static class TeilstreckeExtensions
    {
        #region Methoden

        public static string GetNameUndId(this Teilstrecke teilstrecke)
        {
            return $"{teilstrecke.Medium}{teilstrecke.Name}({teilstrecke.TeilstreckenId})";
        }

        #endregion
    }
}

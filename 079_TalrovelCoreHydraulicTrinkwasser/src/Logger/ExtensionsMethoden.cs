/*
 * Builds display labels for log lines: a flow path named A with id 3 becomes A(3).
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
    internal static class FließwegExtensions
    {
        public static string GetNameUndId(this IFließweg fließweg)
        {
            return fließweg.Name + "(" + fließweg.FließwegId + ")";
        }
    }

    internal static class TeilstreckeExtensions
    {
        public static string GetNameUndId(this Teilstrecke teilstrecke)
        {
            // Medium is put in front of the name with no separator, and the id follows in
            // parentheses.
            return string.Format("{0}{1}({2})", teilstrecke.Medium, teilstrecke.Name, teilstrecke.TeilstreckenId);
        }
    }
}

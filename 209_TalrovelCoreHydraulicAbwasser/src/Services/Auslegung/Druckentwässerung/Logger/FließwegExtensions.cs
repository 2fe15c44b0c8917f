/*
 * Extension that labels a flow path in log lines as its name followed immediately by its id in
 * parentheses.
 */
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    internal static class FließwegExtensions
    {
        #region Methoden

        public static string GetNameUndId(this IFließweg fließweg)
        {
            return fließweg.Name + "(" + fließweg.FließwegId + ")";
        }

        #endregion
    }
}

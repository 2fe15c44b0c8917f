using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

using System;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    /// <summary>
    /// statische Klasse für die Konvertierung von Oben zu Unten. 
    /// Da sie für beide verzugsstrategien gültig ist(Sw und Ft).
    /// </summary>
    public static class UpperStrategy
    {
        /// <summary>
        /// True when the connection lies at least minConnectionHeight above bottomYposition, with
        /// CntBase.Tolerance allowed below. Example: Y 230, bottom 100, minimum 130 gives 130, so
        /// true.
        /// </summary>
        public static bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition,
            double minConnectionHeight)
        {
            var realHeight = componentConnection.Position.Y - bottomYposition;

            if ((realHeight > minConnectionHeight) ||
                (Math.Abs(realHeight - minConnectionHeight) < CntBase.Tolerance))
            {
                return true;
            }

            return false;
        }
    }
}

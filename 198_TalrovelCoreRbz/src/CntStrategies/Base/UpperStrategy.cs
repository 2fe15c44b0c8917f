/*
 * Tests whether a component connection lies at least a minimum height above a bottom Y position.
 */
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public static class UpperStrategy
    {        
        public static bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition, double minConnectionHeight)
        {
            var heigthDiff = componentConnection.Position.Y - bottomYposition;
            // Matches when the height difference exceeds the minimum, or equals it within
            // CntBase.Tolerance, e.g. bottom 0, minimum 2, connection at 2 matches.
            if (heigthDiff > minConnectionHeight || System.Math.Abs(heigthDiff - minConnectionHeight) < CntBase.Tolerance)
            {

                return true;
            }
            return false;
        }

    }
}

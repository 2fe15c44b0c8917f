/*
 * Added: one row of a floor grid (written from its callers, no part holds it).
 */
using System;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class Row
    {
        public int Index;
        public int m_nyOffSet;
    }
}

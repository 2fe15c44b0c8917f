/*
 * Added: the data of one strand (written from its callers, no part holds it): its floor handlers
 * (one per level), its column counts right (0) and left (1) of the branch, and where it is drawn.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class StrandData
    {
        public ArrayList m_FloorList = new ArrayList();
        public int[] m_nMaxCol = new int[2];
        public int m_nMaxRow;
        public int m_nWidthOffSet;
        public int m_nHeightOffSet;
    }
}

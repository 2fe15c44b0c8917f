/*
 * Added: one column of a floor grid (written from its callers, no part holds it): its side (0
 * right, 1 left), index and offset, and the graphic objects standing in it. A blocked column takes
 * no further object.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class Column
    {
        public int m_nSide;
        public int Index;
        public int m_nxOffSet;
        public bool m_bBlock;
        public ArrayList m_nGraphicObjectList = new ArrayList();

        public Column(int nSide)
        {
            m_nSide = nSide;
        }
    }
}

/*
 * Added: the data of the building's strands (written from its callers, no part holds it): the
 * strand handlers, one per cable, and the levels and cables they were built from.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class StrandCollectionData
    {
        public ArrayList m_StrandList = new ArrayList();
        public Levels m_objLevels;
        public Cabels m_objCabels;
    }
}

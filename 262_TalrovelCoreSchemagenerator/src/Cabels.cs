/*
 * Added: the strands (cables) of the building in wizard order, with their labels (written from
 * their callers, no part holds them).
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class CableData
    {
        public string m_strCableLabel;
    }

    [Serializable]
    public class Cable
    {
        public CableData m_objCableData;

        public Cable(CableData objCableData)
        {
            m_objCableData = objCableData;
        }
    }

    [Serializable]
    public class Cabels
    {
        public ArrayList m_CableList = new ArrayList();

        public void AddCable(Cable objCable)
        {
            m_CableList.Add(objCable);
        }
    }
}

/*
 * Added: the objects offered for one trade (written from its callers, no part holds it).
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class ObjectData
    {
        public ArrayList m_ObjectList = new ArrayList();
    }
}

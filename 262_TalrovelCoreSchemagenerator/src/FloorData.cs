/*
 * Added: the data of one floor grid (written from its callers, no part holds it): the fittings on
 * the right (0) and left (1) side, the columns of each side and the rows, the start of its pipe
 * network and the drag command that waits for its drop.
 */
using System;
using System.Collections;

namespace Talrovel.Core.Schemagenerator
{
    [Serializable]
    public class FloorData
    {
        public ArrayList[] m_nCustomerObjectList = { new ArrayList(), new ArrayList() };
        public ArrayList[] XAxisList = { new ArrayList(), new ArrayList() };
        public ArrayList YAxisList = new ArrayList();
        public GraphicObject_Start m_goMainStart;
        public int m_nIndexRow;
        public int m_nIndexColLeft;
        public int m_nIndexColRight;
        public string m_strRoomTextLeft = ResString.strRoomTextLeft;
        public string m_strRoomTextRight = ResString.strRoomTextRight;
        public Command m_waitCommand = Command.cmdNone;
        public GraphicObject_Base m_goWaitCmdGoDrag;
        public GraphicObject_Base m_goWaitCmdGoDrop;

        public bool isEmpty()
        {
            return m_nCustomerObjectList[0].Count == 0 && m_nCustomerObjectList[1].Count == 0;
        }
    }
}

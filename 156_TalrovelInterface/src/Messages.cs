/*
 * The base of a module's message list (IMessages): the list asks the module's own list for count,
 * messages, adding and clearing. In the root namespace, as Talrovel.Messages (the message services)
 * would hide it from the modules' namespaces. Written from its caller (DHCIMessageHost, HHInstance).
 */
using System.Runtime.InteropServices;
using Talrovel.Interface.Global;

namespace Talrovel.Interface
{
    [ComVisible(false)]
    public abstract class Messages : IMessages
    {
        internal readonly TalrovelBase _talrovelBase;

        internal Messages(TalrovelBase talrovelBase, int modulID)
        {
            _talrovelBase = talrovelBase;
            ModulID = modulID;
        }

        public int ModulID { get; }

        public int Count => _getCount();

        public IMsg this[int index] => _getMsg(index);

        public void Clear() => _Clear();

        internal abstract void AddMessage(IMsg msg);

        internal abstract int _getCount();

        internal abstract IMsg _getMsg(int index);

        internal abstract void _Clear();
    }
}

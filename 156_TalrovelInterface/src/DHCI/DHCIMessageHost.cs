/*
 * Holds the messages collected for one instance in a private list. It answers the base
 * collection's count, indexed lookup and clear requests from that list.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DHCI
{
    //Klasse DHCIMessageHost zum Erfassen von Warnungen/Fehlern vom HC Prozess
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIMessageHost : Messages
    {
        private readonly HHInstance hhInstance;

        //Liste aller Meldungen
        private readonly List<IMsg> messages = new List<IMsg>();

        /// <summary>
        /// The instance must be non-null, because its base object is read before the constructor
        /// body runs.
        /// </summary>
        public DHCIMessageHost(HHInstance hhInstance) : base(hhInstance.hh._talrovelBase, 4)
        {
            this.hhInstance = hhInstance;
        }

        internal override int _getCount() => messages.Count;

        internal override IMsg _getMsg(int index) => messages[index];

        internal override void _Clear() => messages.Clear();

        internal override void AddMessage(IMsg msg) => messages.Add(msg);
    }
}

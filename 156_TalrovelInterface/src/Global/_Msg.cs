/*
 * Internal struct bundling a message's module name, MsgTypes severity and text.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Interface.Global
{
    struct _Msg
    {
        public string   Modul;
        public MsgTypes Type;
        public string   Text;
    }
}

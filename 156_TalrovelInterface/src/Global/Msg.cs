/*
 * One message for the message list: the module that raised it, its severity, its text, a code and
 * the objects (or points) it refers to, so the list can select them in the drawing. Written from
 * its callers (the pipe-work checkers of DPNI and DHCIMsg of the heating-load connection).
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.Global
{
    [ComVisible(false)]
    public class Msg : IMsg
    {
        public string modul = string.Empty;
        public MsgTypes type;
        public string text = string.Empty;
        public int code;
        public readonly List<TalrovelSelectedObject> selectedObjects = new List<TalrovelSelectedObject>();

        public MsgTypes Type => type;
        public string Text => text;
        public int Code => code;
        public IEnumerable<TalrovelSelectedObject> AffectedObjects => selectedObjects;

        public override string ToString() => string.Format("{0} {1}: {2}", modul, type, text);
    }
}

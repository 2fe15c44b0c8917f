/*
 * One message of a module's message list as the host reads it. Written from its callers (the
 * heating-load connection's message list and the heating-load messages of 271).
 */
using System.Collections.Generic;

namespace Talrovel.Interface.Global
{
    public interface IMsg
    {
        MsgTypes Type { get; }
        string Text { get; }
        int Code { get; }
        IEnumerable<TalrovelSelectedObject> AffectedObjects { get; }
    }
}

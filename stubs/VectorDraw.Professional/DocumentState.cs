// Stand-in for VectorDraw.Professional.dll: the document's undo-enable and freeze-actions stacks and its open
// flags, the members the callers use (part 138 Talrovel.Common.VDraw). Plain state, no drawing engine.
using System.Collections.Generic;

namespace VectorDraw.Professional.vdObjects {
    public partial class vdDocument {
        [System.Flags]
        public enum OpenFlagsEnum { None = 0, OpenSilient = 1 }
        public OpenFlagsEnum Openflags { get; set; }
        public vdUndoHistory UndoHistory { get; } = new vdUndoHistory();
        public Stack<bool> FreezeActionsStack { get; } = new Stack<bool>();
    }

    /// <summary>Undo recording: PushEnable/PopEnable nest the enabled state.</summary>
    public partial class vdUndoHistory {
        private readonly Stack<bool> enabled = new Stack<bool>();
        public bool Enabled => enabled.Count == 0 || enabled.Peek();
        public int EnableDepth => enabled.Count;
        public void PushEnable(bool enable) => enabled.Push(enable);
        public void PopEnable() { if (enabled.Count > 0) enabled.Pop(); }
    }
}

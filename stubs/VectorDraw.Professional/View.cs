// Stand-in for VectorDraw.Professional.dll (continued): what 145's drawing view (PelneFenView) listens to and asks of
// the drawing control, the document and the running user action: the control's mouse, progress and layout events,
// the cursor position, the length and angle formats and the erasing of the selection. No user works at a view here,
// so the events are raised only by whoever calls the Raise methods.
using System;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Actions {
    /// <summary>What a user action waits for.</summary>
    [Flags]
    public enum UserPointType { None = 0, gPoint = 1 }

    public partial class BaseAction {
        /// <summary>Whether key presses go to the action (else to the command line).</summary>
        public bool SendKeyEvents { get; set; } = true;
        public bool WaitingPoint { get; set; }
        /// <summary>The point distances and angles are given from, if any.</summary>
        public gPoint ReferencePoint { get; set; }
        /// <summary>The last cursor position in world coordinates.</summary>
        public gPoint MouseLocation { get; set; }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    using System.Collections.Generic;

    public partial class vdLayout {
        public vdHandle Handle { get; internal set; } = new vdHandle(0);
        /// <summary>The running user actions, the innermost last; none while no user works at the view.</summary>
        public List<BaseAction> OverAllActiveActions { get; } = new List<BaseAction>();
        public BaseAction OverAllActiveAction => OverAllActiveActions.Count == 0 ? null : OverAllActiveActions[OverAllActiveActions.Count - 1];
    }
}

namespace VectorDraw.Professional.vdObjects {
    using System.Globalization;

    public delegate void PromptEventHandler(object sender, ref string promptstr);

    /// <summary>How angles are written: degrees with the given decimal places.</summary>
    public class AUnits {
        public short Precision { get; set; }
        /// <summary>The angle (radians) in degrees, e.g. 90.0000 for π/2 with four places.</summary>
        public string FormatAngle(double angle) => (angle * 180 / Math.PI).ToString("F" + Precision, CultureInfo.InvariantCulture);
    }

    public partial class LUnits {
        /// <summary>The length with the set decimal places (decimal units only; the other unit types are not written).</summary>
        public string FormatLength(double length) => length.ToString("F" + Precision, CultureInfo.InvariantCulture);
    }

    public partial class vdDocument {
        public AUnits aunits { get; } = new AUnits();
        /// <summary>Raised when the document asks the user for something; the handler may change the prompt.</summary>
        public event PromptEventHandler OnPrompt;
        /// <summary>The cursor position in the current coordinate system: the active action's last mouse location, or the origin.</summary>
        public gPoint CCS_CursorPos() => new gPoint(ActiveLayOut.OverAllActiveAction?.MouseLocation ?? new gPoint());
    }

}

namespace VectorDraw.Professional.Control {
    public delegate void ActionLayoutActivatedEventHandler(object sender, vdLayout deactivated, vdLayout activated);
    public delegate void vdMouseEventHandler(MouseEventArgs e, ref bool cancel);
    public delegate void vdDoubleClickEventHandler(EventArgs e, ref bool cancel);
    public delegate void ProgressEventHandler(object sender, long percent, string jobDescription);
    public delegate void MouseMoveAfterEventHandler(MouseEventArgs e);

    public partial class VectorDrawBaseControl {
        public event ActionLayoutActivatedEventHandler ActionLayoutActivated;
        public event vdDocument.ActionEndEventHandler ActionEnd;
        public event vdMouseEventHandler vdMouseDown;
        public event vdDoubleClickEventHandler vdDoubleClick;
        public event ProgressEventHandler Progress;
        public event MouseMoveAfterEventHandler MouseMoveAfter;
        public int RefreshCount { get; private set; }
        /// <summary>Repaints the view (nothing is painted here).</summary>
        public void ReFresh() => RefreshCount++;

        protected override void OnMouseDown(MouseEventArgs e) {
            bool cancel = false;
            vdMouseDown?.Invoke(e, ref cancel);
            if (!cancel) base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            MouseMoveAfter?.Invoke(e);
        }
        protected override void OnDoubleClick(EventArgs e) {
            bool cancel = false;
            vdDoubleClick?.Invoke(e, ref cancel);
            if (!cancel) base.OnDoubleClick(e);
        }
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;
    using System.Globalization;

    public partial class vdCommandAction {
        /// <summary>The actions begun and not yet ended (none with no user at the view).</summary>
        public int OpenLoops { get; set; }
        /// <summary>Asks the user for the polylines to turn into meshes; with no user at the view none is picked (false).</summary>
        public static bool PlineToMeshEx(vdDocument document) => false;
        /// <summary>Erases the grip-selected figures of the document.</summary>
        public static void EraseEx(vdDocument document) {
            foreach (var figure in document.GetGripSelection()) figure.Deleted = true;
            document.GetGripSelection().RemoveAll();
        }
    }
}

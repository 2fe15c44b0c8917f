// Stand-in for VectorDraw.Professional.dll: the drawing settings, actions, colour dialog and selection members that
// part 145 (Talrovel.Studio.CadApi.PelneFen, its drawing view model and configuration) uses, written from its calls.
// Settings are kept as plain values; the colour dialog and the drawing dialogs of 145's commands (point, dimension and
// text styles, external references, image definitions, layers, lights) show nothing; the interactive pan pans nothing.
using System;
using System.Drawing;

namespace VectorDraw.Professional.vdObjects {
    public delegate void ActionJobLoopEventHandler(object sender, object action, ref bool cancel);

    public class vdChamferSettings {
        public double Distance1 { get; set; }
        public double Distance2 { get; set; }
    }

    public partial class vdDocument {
        public event ActionJobLoopEventHandler OnActionJobLoop;
        public bool LineWeightDisplay { get; set; }
        public bool OsnapModePreserve { get; set; }
        public vdChamferSettings ChamferSettings { get; } = new vdChamferSettings();
        /// <summary>Passes a command string to the running action; with no action running (no user at a drawing view) none takes it.</summary>
        public bool SendCommandActionString(string command) => false;
    }

    public partial class vdRenderGlobalProperties {
        public Color GridColor { get; set; } = Color.Gray;
        public Color OsnapColor { get; set; } = Color.Yellow;
        /// <summary>Length of the cursor's crosshair axes in pixels.</summary>
        public int AxisSize { get; set; } = 50;
    }

}

namespace VectorDraw.Professional.vdCollections {
    using VectorDraw.Professional.vdPrimaries;

    public partial class vdSelection {
        public bool RemoveItem(vdFigure figure) => items.Remove(figure);
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    public static class OsnapPoints {
        public enum OsnapCrossPointsAddenum { None = 0, All = 1 }
    }
}

namespace VectorDraw.Actions {
    using VectorDraw.Professional.ActionUtilities;

    /// <summary>A running user action; with no user at a drawing view no action runs.</summary>
    public partial class BaseAction {
        public static OsnapPoints.OsnapCrossPointsAddenum OsnapCrossPointsAddvalue { get; set; }
        public UserPointType ValueTypeProp { get; set; }
        public bool Finished { get; private set; }
        public void FinishAction(BaseAction action) => action.Finished = true;
    }
}

namespace VectorDraw.Professional.Dialogs {
    using VectorDraw.Professional.vdObjects;

    /// <summary>VectorDraw's colour dialog; no dialog is shown here, the colour stays.</summary>
    public class frmColor : System.Windows.Forms.Form {
        public frmColor(vdColor color) { Color = color; }
        public vdColor Color { get; }
    }

    /// <summary>The settings of VectorDraw's own dialogs.</summary>
    public class VdrawDialogs {
        public enum ColorDialogOKCancelAlignFlag { Default = 0, Center = 1 }
        public ColorDialogOKCancelAlignFlag ColorDialogOKCancelAlign { get; set; }
    }
}

namespace VectorDraw.Professional.Dialogs {
    using VectorDraw.Professional.vdObjects;

    public class frmPointStyleDialog : System.Windows.Forms.Form {
        public static void Show(vdDocument document) { }
    }

    public partial class frmDimStyle {
        public static void Show(vdDocument document) { }
    }

    public partial class frmXrefManager {
        public static void Show(vdDocument document) { }
    }

    public class FrmImageDefs : System.Windows.Forms.Form {
        public static void Show(vdDocument document) { }
    }

    public class LayersDialog : System.Windows.Forms.Form {
        public static void Show(vdDocument document) { }
    }

    public class frmLightManager : System.Windows.Forms.Form {
        public static void Show(vdDocument document) { }
    }
}

namespace VectorDraw.Professional.Exceptions {
    /// <summary>VectorDraw's general error (the external references dialog raises it on a block name clash).</summary>
    public class vdGeneralException : Exception {
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    public partial class vdCommandAction {
        /// <summary>The interactive pan; with no user at a drawing view the view stays.</summary>
        public void Pan() { }
        /// <summary>Regenerates the figures of the document's active layout.</summary>
        public static void RegenEx(vdDocument document) => document.Redraw(true);
        /// <summary>Looks at the document from below or from above.</summary>
        public static void View3D_VBottom(vdDocument document) => document.CommandAction.View3D("VBOTTOM");
        public static void View3D_VTop(vdDocument document) => document.CommandAction.View3D("VTOP");
    }
}

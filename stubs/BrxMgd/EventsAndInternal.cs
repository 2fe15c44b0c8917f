// Stand-in for the BricsCAD .NET API (BrxMgd.dll, namespaces Bricscad.ApplicationServices, Bricscad.EditorInput
// and Bricscad.Internal): the event arguments of a document's commands and of an editor's selection, the object
// snap mask, and the call that gives the drawing view the focus. Without a host no command runs and no view
// takes the focus: nothing here raises an event, and SetFocusToDwgView does nothing.
using System;

namespace Bricscad.ApplicationServices {
    public class CommandEventArgs : EventArgs {
        public CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }
        public string GlobalCommandName { get; }
    }
}

namespace Bricscad.EditorInput {
    public class SelectionAddedEventArgs : EventArgs {
        public SelectionAddedEventArgs(SelectionSet addedObjects) { AddedObjects = addedObjects; }
        public SelectionSet AddedObjects { get; }
    }

    [Flags]
    public enum ObjectSnapMasks { NONE = 0 }
}

namespace Bricscad.Internal {
    public static class Utils {
        public static void SetFocusToDwgView() { }
    }
}

// Stand-in for the BricsCAD automation interface (namespace BricscadApp) that the callers reach through
// Application.AcadApplication: the active document's undo marks, system variables and commands. The
// stand-in keeps the variables in the application's table, counts open undo marks and records sent
// commands; it runs no CAD commands.
using System.Collections.Generic;

namespace BricscadApp {
    public class AcadApplication {
        public AcadDocument ActiveDocument { get; } = new AcadDocument();
    }

    public class AcadDocument {
        public int OpenUndoMarks { get; private set; }
        public IList<string> SentCommands { get; } = new List<string>();
        public void StartUndoMark() => OpenUndoMarks++;
        public void EndUndoMark() => OpenUndoMarks--;
        public object GetVariable(string name) => Bricscad.ApplicationServices.Application.GetSystemVariable(name);
        public void SetVariable(string name, object value) => Bricscad.ApplicationServices.Application.SetSystemVariable(name, value);
        public void SendCommand(string command) => SentCommands.Add(command);
    }
}

// Stand-in for vdCommandLine.dll (VectorDraw's command line control), namespace
// VectorDraw.Professional.vdCommandLine: a plain control that shows the prompt of the document it serves.
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.vdCommandLine {
    public class vdCommandLine : UserControl {
        public vdDocument Document { get; private set; }
        public void SelectDocument(vdDocument document) => Document = document;

        public delegate void CommandExecuteEventHandler(string commandname, bool isDefaultImplemented, ref bool success);
        /// <summary>Raised for each command the user enters; a command VectorDraw does not know comes with isDefaultImplemented false.</summary>
        public event CommandExecuteEventHandler CommandExecute;
        /// <summary>The box the user types into.</summary>
        public TextBox UserText { get; } = new TextBox();

        /// <summary>Takes a key message from the drawing: a typed character goes into the user text, Enter runs it as a command.</summary>
        public bool vdProcessKeyMessage(ref Message msg) {
            var key = (Keys)(int)msg.WParam;
            if (key != Keys.Enter) {
                var text = new KeysConverter().ConvertToString(key);
                if (text != null && text.Length == 1) UserText.AppendText(text);
                return true;
            }
            var command = UserText.Text.Trim();
            UserText.Clear();
            bool success = false;
            if (command.Length > 0) CommandExecute?.Invoke(command, false, ref success);
            return success;
        }
    }
}

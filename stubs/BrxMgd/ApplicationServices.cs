// Stand-in for the BricsCAD .NET API (BrxMgd.dll, namespace Bricscad.ApplicationServices): the application
// object with its documents and system variables, and the document with its database and editor. BricsCAD
// is the host program and is not rebuilt: a document is an in-memory drawing (the TD_Mgd stand-in's
// Database) that a host, or a test, opens with Application.DocumentManager.Add.
using System;
using System.Collections;
using System.Collections.Generic;
using Bricscad.EditorInput;
using Teigha.DatabaseServices;

namespace Bricscad.ApplicationServices {
    public static class Application {
        private static readonly Dictionary<string, object> SystemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
            { "PICKFIRST", 1 }, { "OSMODE", 0 }, { "ORTHOMODE", 0 }, { "CMDECHO", 1 }, { "FILEDIA", 1 }, { "LWDISPLAY", 0 },
        };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>The automation object of the application (BricscadApp.AcadApplication).</summary>
        public static object AcadApplication { get; } = new BricscadApp.AcadApplication();

        public static event PreTranslateMessageEventHandler PreTranslateMessage;

        /// <summary>BricsCAD's main window; the stand-in has no window of its own (handle zero).</summary>
        public static Bricscad.Windows.Window MainWindow { get; } = new Bricscad.Windows.Window();

        /// <summary>CLAYER is the name of the active drawing's current layer; the others are kept here.</summary>
        public static object GetSystemVariable(string name) =>
            string.Equals(name, "CLAYER", StringComparison.OrdinalIgnoreCase) ? (DocumentManager.MdiActiveDocument?.Database.Clayer.GetObject(OpenMode.ForRead) as LayerTableRecord)?.Name
            : SystemVariables.TryGetValue(name, out var value) ? value : throw new ArgumentException("unknown system variable " + name);

        public static void SetSystemVariable(string name, object value) => SystemVariables[name] = value;
    }

    public delegate void PreTranslateMessageEventHandler(object sender, PreTranslateMessageEventArgs e);

    public struct MSG {
        public IntPtr hwnd;
        public int message;
        public IntPtr wParam;
        public IntPtr lParam;
        public int time;
    }

    public class PreTranslateMessageEventArgs : EventArgs {
        public PreTranslateMessageEventArgs(MSG message) { Message = message; }
        public MSG Message { get; }
        public bool Handled { get; set; }
    }

    public class DocumentCollection : IEnumerable {
        private readonly List<Document> _documents = new List<Document>();
        public Document MdiActiveDocument { get; set; }
        public int Count => _documents.Count;

        /// <summary>Opens a new, empty drawing and makes it the active document.</summary>
        public Document Add(string templateFileName) {
            var document = new Document(new Database(true, false), templateFileName);
            _documents.Add(document);
            MdiActiveDocument = document;
            HostApplicationServices.WorkingDatabase = document.Database;
            return document;
        }

        public IEnumerator GetEnumerator() => _documents.GetEnumerator();
    }

    public class Document : IDisposable {
        public event System.EventHandler<CommandEventArgs> CommandEnded;
        /// <summary>Raised when the editor's implied (pick-first) selection is set.</summary>
        public event EventHandler ImpliedSelectionChanged;
        internal void OnImpliedSelectionChanged() => ImpliedSelectionChanged?.Invoke(this, EventArgs.Empty);
        internal Document(Database database, string name) {
            Database = database;
            Name = name ?? "Drawing1.dwg";
            Editor = new Editor(this);
        }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; }
        public Teigha.DatabaseServices.TransactionManager TransactionManager => Database.TransactionManager;
        public bool IsReadOnly => false;

        /// <summary>The strings sent for execution, in order; the stand-in runs no commands.</summary>
        public IList<string> SentStrings { get; } = new List<string>();

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand) => SentStrings.Add(command);
        public DocumentLock LockDocument() => new DocumentLock();
        public void Dispose() { }
    }

    public sealed class DocumentLock : IDisposable {
        public void Dispose() { }
    }
}

namespace Bricscad.Runtime {
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }
}

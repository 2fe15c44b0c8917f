// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.DatabaseServices): the event arguments
// of a database's save and of its objects' changes. The in-memory database raises none of these events.
namespace Teigha.DatabaseServices {
    public class DatabaseIOEventArgs : System.EventArgs {
        public DatabaseIOEventArgs(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }

    public class ObjectEventArgs : System.EventArgs {
        public ObjectEventArgs(DBObject dbObject) { DBObject = dbObject; }
        public DBObject DBObject { get; }
    }

    public class ObjectErasedEventArgs : System.EventArgs {
        public ObjectErasedEventArgs(DBObject dbObject, bool erased) { DBObject = dbObject; Erased = erased; }
        public DBObject DBObject { get; }
        public bool Erased { get; }
    }
}

// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Runtime): the exception type the
// geometry throws and the callers catch.
namespace Teigha.Runtime {
    public enum ErrorStatus { OK = 0, InvalidInput, NotInvertible, NullObjectId, KeyNotFound, NotApplicable, WasErased, NotInDatabase, InvalidExtents, NotImplementedYet }

    public class Exception : System.Exception {
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base(message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }
}

// The run-time class of a database object, as the callers test it before opening an entity.
namespace Teigha.Runtime {
    public class RXClass {
        internal RXClass(System.Type type) { Type = type; }
        internal System.Type Type { get; }
        public string Name => Type.Name;
        public bool IsDerivedFrom(RXClass other) => other != null && other.Type.IsAssignableFrom(Type);
        public static RXClass GetClass(System.Type type) => new RXClass(type);
    }

    public abstract class RXObject {
        public static RXClass GetClass(System.Type type) => new RXClass(type);
    }
}

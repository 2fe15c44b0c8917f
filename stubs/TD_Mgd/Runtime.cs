// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Runtime): the exception type the
// geometry throws and the callers catch.
namespace Teigha.Runtime {
    public enum ErrorStatus { OK = 0, InvalidInput, NotInvertible, NullObjectId, KeyNotFound, NotApplicable }

    public class Exception : System.Exception {
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base(message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }
}

// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespaces Teigha.DatabaseServices and Teigha.Colors):
// the open modes and the colour method that the callers import; the CAD database itself is the host's.
namespace Teigha.DatabaseServices {
    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }
}

namespace Teigha.Colors {
    public enum ColorMethod { ByLayer = 192, ByBlock = 193, ByColor = 194, ByAci = 195, None = 200 }
}

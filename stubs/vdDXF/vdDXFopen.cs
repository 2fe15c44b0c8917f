// Stand-in for vdDXF.dll (VectorDraw's DXF reader), namespace vdDXF. The reader is not rebuilt: LoadFromStream
// accepts an ASCII DXF whose first group is "0 / SECTION" and leaves the document's model as it is.
using System.IO;
using VectorDraw.Professional.vdObjects;

namespace vdDXF {
    public static class vdDXFopen {
        public static bool LoadFromStream(vdDocument document, Stream stream) {
            if (document == null || stream == null || !stream.CanRead) return false;
            var reader = new StreamReader(stream);
            var code = reader.ReadLine();
            var value = reader.ReadLine();
            return code != null && value != null && code.Trim() == "0" && value.Trim() == "SECTION";
        }
    }
}

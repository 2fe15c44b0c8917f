// Stand-in for vdxFcnv.dll (VectorDraw's DWG conversion engine), namespace vdxFcnv. The engine is not rebuilt:
// OpenDwg accepts a file that carries the DWG signature ("AC10..") and leaves the document's model as it is;
// OpenSKP opens nothing.
using System.IO;
using System.Text;
using VectorDraw.Professional.vdObjects;

namespace vdxFcnv {
    public static partial class ConversionUtilities {
        public static bool OpenDwg(vdDocument document, string fileName) {
            if (document == null || string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return false;
            var head = new byte[6];
            using (var fs = File.OpenRead(fileName)) {
                if (fs.Read(head, 0, head.Length) < head.Length) return false;
            }
            return Encoding.ASCII.GetString(head).StartsWith("AC10");
        }

        /// <summary>SketchUp import: the converter is not rebuilt, so nothing is opened.</summary>
        public static bool OpenSKP(vdDocument document, string fileName) => false;
    }
}

// Stand-in for vdxFcnv.dll (VectorDraw's DWG conversion engine): the DWG save that parts 069 and 180 call. The DWG
// writer is not rebuilt: SaveDwg writes the DWG signature that OpenDwg checks, and nothing else.
using System.IO;
using System.Text;
using VectorDraw.Professional.vdObjects;

namespace vdxFcnv {
    public static partial class ConversionUtilities {
        public static bool SaveDwg(vdDocument document, string fileName) {
            if (document == null || string.IsNullOrEmpty(fileName)) return false;
            try {
                File.WriteAllBytes(fileName, Encoding.ASCII.GetBytes("AC1015"));
                return true;
            } catch (IOException) {
                return false;
            } catch (System.UnauthorizedAccessException) {
                return false;
            }
        }
    }
}

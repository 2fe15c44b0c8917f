// Stand-in for OpenVDF.dll (VectorDraw's reader of the old VDF/VDI/VDP formats), namespace OpenVDF. The reader is
// not rebuilt: no stream counts as a valid VDF, so nothing is read or converted.
using System.IO;
using VectorDraw.Professional.Serialize;
using VectorDraw.Professional.vdObjects;

namespace OpenVDF {
    public static class StreamReader {
        public static bool IsVdfValid(vdfReader reader) => false;
        public static bool ReadDocument(vdfReader reader, vdDocument document) => false;
    }

    public static partial class ConversionUtilities {
        public static MemoryStream OpenVdf_ConvertToStream(vdDocument document, string fileName, object progress) => null;
    }
}

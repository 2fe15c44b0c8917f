// Stand-in for OpenVDF.dll, the preview member that part 220 (DwgDocumentProvider) calls. Like the rest of this
// stand-in it reads no VDF file, so a file has no preview image.
using System.Drawing;

namespace OpenVDF {
    public static partial class ConversionUtilities {
        public static Image OpenVdf_FilePreview(string fileName) => null;
    }
}

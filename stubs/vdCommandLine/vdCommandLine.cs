// Stand-in for vdCommandLine.dll (VectorDraw's command line control), namespace
// VectorDraw.Professional.vdCommandLine: a plain control that shows the prompt of the document it serves.
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.vdCommandLine {
    public class vdCommandLine : UserControl {
        public vdDocument Document { get; private set; }
        public void SelectDocument(vdDocument document) => Document = document;
    }
}

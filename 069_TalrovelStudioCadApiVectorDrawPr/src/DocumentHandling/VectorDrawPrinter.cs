using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    /// <summary>
    /// Prints the active layout of a VectorDraw document.
    /// </summary>
    public class VectorDrawPrinter : CadPrinter
    {
        private readonly VectorDrawDocument _document;

        public VectorDrawPrinter(VectorDrawDocument document) : base(document)
        {
            _document = document;
        }

        /// <summary>
        /// Opens VectorDraw's print dialog on the active layout.
        /// </summary>
        public override void ShowPrintDialog()
        {
            _document.vdDocument.CommandAction.CmdPrintDialog();
        }

        /// <summary>
        /// Prints the drawing's extents, scaled to fit and centred on the paper of the current printer.
        /// </summary>
        public override void PrintWithoutDialog()
        {
            vdPrint printer = _document.vdDocument.ActiveLayOut.Printer;
            printer.PrintExtents();
            printer.PrintScaleToFit();
            printer.CenterDrawingToPaper();
            printer.PrintOut();
        }
    }
}

/*
 * Loads a DWG or DXF file, chosen by case-insensitive extension, into the component's document
 * with undo recording off and actions frozen. Other extensions, or a loader returning false, end
 * in an InvalidOperationException.
 */
using System;
using System.IO;
using VectorDraw.Professional.Components;

namespace Talrovel.Common.VDraw
{
    public static class vdDocumentComponentExtensions
    {
        public static void LoadDrawing(this vdDocumentComponent vdDoc, string drawingFilename)
        {
            try
            {
                vdDoc.Document.UndoHistory.PushEnable(false);
                vdDoc.Document.FreezeActionsStack.Push(true);
                vdDoc.Document.Openflags |= VectorDraw.Professional.vdObjects.vdDocument.OpenFlagsEnum.OpenSilient;

                // If OpenDwg returns false, the name cannot also end in ".dxf", so control falls
                // through to the throw.
                if (drawingFilename.EndsWith(".dwg", StringComparison.InvariantCultureIgnoreCase) &&
                    vdxFcnv.ConversionUtilities.OpenDwg(vdDoc.Document, drawingFilename))
                {
                    return;
                }

                if (drawingFilename.EndsWith(".dxf", StringComparison.InvariantCultureIgnoreCase))
                {
                    // FileShare.None blocks other handles on the file while it is read.
                    using (var dxfStream = new FileStream(drawingFilename, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        if (vdDXF.vdDXFopen.LoadFromStream(vdDoc.Document, dxfStream))
                        {
                            return;
                        }
                    }
                }

                throw new InvalidOperationException($"Datei {drawingFilename} konnte nicht geöffnet werden.");
            }
            finally
            {
                // Pops run in reverse push order and also on exceptions, so the document's stacks
                // stay balanced.
                vdDoc.Document.FreezeActionsStack.Pop();
                vdDoc.Document.UndoHistory.PopEnable();
            }
        }
    }
}

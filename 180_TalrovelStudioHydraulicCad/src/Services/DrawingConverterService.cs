/*
 * Loads a drawing file into a VectorDraw document component and saves it under a chosen file
 * version, optionally applying layer mapping in between. ConvertDrawing and ExportDrawing both run
 * LoadDocument, then SaveDocument, and their using declarations dispose the component when the
 * method ends. Load and save failures are turned into InvalidUserOperationException with a German
 * message naming the file.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Common.VDraw;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Hydraulic.Cad.Layermodel.LayerMapping;
using VectorDraw.Professional.Components;
using vdxFcnv;

namespace Talrovel.Studio.Hydraulic.Cad.Services
{
    public class DrawingConverterService : IDrawingConverterService
    {
        public void ConvertDrawing(string inputFileName, string outputFileName, string fileVersion)
        {
            using var vdDocument = LoadDocument(inputFileName);

            SaveDocument(vdDocument, outputFileName, fileVersion);
        }

        public void ExportDrawing(string inputFileName, string outputFileName, LayerManagerMappingTable activeMappingTable, string fileVersion, bool isLayerMappingActive, bool renameLayer, bool changeLinetype, bool changeLineweight, bool changeColor)
        {
            using var vdDocument = LoadDocument(inputFileName);

            if (isLayerMappingActive)
            {
                // Mapping runs only when isLayerMappingActive is true; otherwise
                // activeMappingTable is never dereferenced, and the four flags go through
                // unchanged.
                activeMappingTable.MapLayerProperties(vdDocument, renameLayer, changeLinetype, changeLineweight, changeColor);
            }

            SaveDocument(vdDocument, outputFileName, fileVersion);
        }

        private vdDocumentComponent LoadDocument(string inputFileName)
        {
            var vdDocument = new vdDocumentComponent();

            try
            {
                vdDocument.LoadDrawing(inputFileName);
            }
            catch
            {
                // The component is disposed here because the caller never receives it when loading
                // fails; any exception type is caught and not passed on.
                vdDocument.Dispose();
                throw new InvalidUserOperationException($"Die Zeichnung {inputFileName} konnte nicht geöffnet werden.", false);
            }

            return vdDocument;
        }
        
        private void SaveDocument(vdDocumentComponent vdDocument, string outputFileName, string fileVersion)
        {
            // The version string is "DXF" followed by fileVersion, so "2018" becomes "DXF2018".
            vdDocument.Document.Version = $"{"DXF"}{fileVersion}";
            var success = ConversionUtilities.SaveDwg(vdDocument.Document, outputFileName);

            // SaveDwg signals failure through its return value, which is turned into the same
            // exception type used for load errors.
            if (!success)   
            {
                throw new InvalidUserOperationException($"Die Zeichnung {outputFileName} konnte nicht gespeichert werden.", false);
            }
        }
    }
}

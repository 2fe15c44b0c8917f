/*
 * Asks a new recognition service for the document's drawing type and returns true only when that
 * type is XzDrawingType or YDrawingType.
 */
namespace Talrovel.Api.Upw.Extensions
{
    public static class UpwDocumentExtensions
    {
        public static bool IsNetworkSourceSchematicDrawing(this UpwDocument upwDocument)
        {
            var drawingType = new DrawingTypRecognitionService().GetdrawingType(upwDocument);

            if (drawingType == DrawingType.XzDrawingType || drawingType == DrawingType.YDrawingType)
            {
                return true;
            }

            return false;
        }
    }
}

/*
 * Stores a drawing's scale and type as custom values under two fixed keys and loads them back into
 * its DrawingInfo. Both directions use invariant culture for the scale and the enum name for the
 * type, so a scale of 0.02 is always stored and read as "0.02".
 */
using System;
using System.Globalization;
using Talrovel.Core.CadApi.DrawingInfos;
using VectorDraw.Professional.vdObjects;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.Extensions
{
    public static class DrawingExtensions
    {
        private const string DrawingTypeKey = "Talrovel_Data_DrawingType";
        private const string DrawingScaleKey = "Talrovel_Data_DrawingScale";

        #region DrawingInfo

        public static void ReadDrawingInfo(this IDrawing drawing)
        {
            IDrawingInfo drawingInfo = drawing.DrawingInfo;
            
            // A missing or unparsable scale leaves DrawingScale unchanged, and the scale is
            // applied even if the type below fails to parse.
            string scaleString = drawing.GetCustomValue(DrawingScaleKey);
            if (!string.IsNullOrEmpty(scaleString) &&
                double.TryParse(scaleString, NumberStyles.Float, CultureInfo.InvariantCulture, out var drawingScale))
            {
                drawingInfo.DrawingScale = drawingScale;
            }

            string drawingTypeString = drawing.GetCustomValue(DrawingTypeKey);
            // Only a parsable type marks the info valid; Enum.TryParse here is case-sensitive and
            // also accepts numeric strings.
            if (!string.IsNullOrEmpty(drawingTypeString) &&
                Enum.TryParse(drawingTypeString, out DrawingType drawingType))
            {
                drawingInfo.DrawingType = drawingType;
                drawingInfo.IsValid = true; // im Zweifel sind die letzten 2 Infos eh leer
            }
        }

        public static void WriteDrawingInfo(this IDrawing drawing)
        {
            IDrawingInfo drawingInfo = drawing.DrawingInfo;

            // Invalid info is never written, so existing custom values stay as they are.
            if (!drawingInfo.IsValid)
            {
                return;
            }

            drawing.AddCustomValue(DrawingScaleKey, drawingInfo.DrawingScale.ToString(CultureInfo.InvariantCulture));
            drawing.AddCustomValue(DrawingTypeKey, drawingInfo.DrawingType.ToString());
        }

        #endregion
    }
}

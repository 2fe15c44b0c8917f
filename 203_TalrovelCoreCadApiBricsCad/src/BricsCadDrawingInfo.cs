/*
 * Holds a drawing's type, scale and validity for BricsCAD as an IDrawingInfo, raising an event
 * only when type or validity actually changes; scale changes raise none.
 */
using System;
using Talrovel.Core.CadApi.DrawingInfos;
namespace Talrovel.Core.CadApi.BricsCad
{
    internal class BricsCadDrawingInfo : IDrawingInfo
    {
        DrawingType _drawingType;
        bool _isValid;

        /// <summary>
        /// Assigns through the setters, but no handler can be attached yet, so these first
        /// assignments notify nobody.
        /// </summary>
        public BricsCadDrawingInfo(DrawingType drawingType, double drawingScale, bool isValid)
        {
            DrawingType = drawingType;
            DrawingScale = drawingScale;
            IsValid = isValid;
        }

        public double DrawingScale { get; set; }

        public DrawingType DrawingType
        {
            get => _drawingType;
            set
            {
                // Assigning the current value is ignored, so repeated sets raise no extra
                // notifications.
                if (_drawingType != value)
                {
                    _drawingType = value;
                    DrawingTypeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public bool IsValid
        {
            get => _isValid;
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    IsValidChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler DrawingTypeChanged;
        public event EventHandler IsValidChanged;

    }
}

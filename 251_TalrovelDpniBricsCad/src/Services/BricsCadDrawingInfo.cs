using System;
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Dpni.BricsCad.Services
{
   
    /// <summary>
    /// Class for publishing additional drawing informations
    /// </summary>
    class BricsCadDrawingInfo : IDrawingInfo
    {
        public BricsCadDrawingInfo(DrawingType drawingType, double drawingScale, bool isValid)
        {
            DrawingType = drawingType;
            DrawingScale = drawingScale;
            IsValid = isValid;
        }

        /// <summary>
        /// Gets or sets the type of the drawing
        /// </summary>
        private DrawingType _drawingType;
        /// <summary>
        /// Raies the event if the value has changed
        /// </summary>
        public event EventHandler DrawingTypeChanged;
        /// <summary>
        /// Gets or sets the type of the drawings
        /// </summary>
        public DrawingType DrawingType
        {
            get
            {
                return _drawingType;
            }
            set
            {
                if (_drawingType != value)
                {
                    _drawingType = value;
                    DrawingTypeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the drawing scale
        /// </summary>
        public double DrawingScale { get; set; }
        /// <summary>
        /// Si the drawing valid
        /// </summary>
        private bool _isValid;
        /// <summary>
        /// Gets or sets a vlue indicating wheter the drawing is valid or not 
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    IsValidChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Raises the event if the value has changed 
        /// </summary>
        public event EventHandler IsValidChanged;
    }
}

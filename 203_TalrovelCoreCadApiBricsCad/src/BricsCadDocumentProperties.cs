/*
 * Exposes drawing settings of a BricsCAD document to the CAD API. Most settings are plain
 * auto-properties kept only in this object. LineTypeScale reads and writes the application's
 * LTSCALE system variable, and Limits converts the database drawing limits between database units
 * and API units by the drawing scale.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;

namespace Talrovel.Core.CadApi.BricsCad
{
    internal class BricsCadDocumentProperties : CadDocumentProperties
    {
        /// <summary>
        /// Kept alongside the base reference because Limits needs the concrete drawing's Document
        /// database.
        /// </summary>
        private readonly BricsCadDrawing _bricsCadDrawing;

        public BricsCadDocumentProperties(BricsCadDrawing bricsCadDrawing) : base(bricsCadDrawing)
        {
            _bricsCadDrawing = bricsCadDrawing;
        }

        public override double GridSpaceX { get; set; }
        public override double GridSpaceY { get; set; }
        public override double SnapSpaceX { get; set; }
        public override double SnapSpaceY { get; set; }
        public override int PickBoxSize { get; set; }
        public override int GripSize { get; set; }
        public override bool SnapMode { get; set; }
        public override bool Ortho { get; set; }
        public override bool OsnapMode { get; set; }
        public override bool PickAdd { get; set; }
        public override double LineTypeScale
        {
            get => Convert.ToDouble(Bricscad.ApplicationServices.Application.GetSystemVariable("LTSCALE"));
            set => Bricscad.ApplicationServices.Application.SetSystemVariable("LTSCALE", value);
        }
        public override bool IsCommandActive { get; }
        public override bool GridMode { get; set; }
        public override bool DrawHatchBoundary { get; set; }
        public override BoundingBox Limits
        {
            get
            {
                // Divides the database limits by DrawingScale, e.g. Limmin (500, 200) with scale
                // 100 gives bottom-left (5, 2).
                double scaleFactor = Document.DrawingInfo.DrawingScale;
                var min = _bricsCadDrawing.Document.Database.Limmin.AsPoint3d();
                var max = _bricsCadDrawing.Document.Database.Limmax.AsPoint3d();
                BoundingBox ret = new BoundingBox(min.DivideBy(scaleFactor), max.DivideBy(scaleFactor));
                return ret;
            }
            set
            {
                // Reverses the getter by multiplying; the Z of the box corners is dropped because
                // the limits are stored as 2D points.
                double scaleFactor = Document.DrawingInfo.DrawingScale;
                var min = value.BottomLeft.AsPoint2d().MultiplyBy(scaleFactor);
                var max = value.TopRight.AsPoint2d().MultiplyBy(scaleFactor);
                _bricsCadDrawing.Document.Database.Limmin = min;
                _bricsCadDrawing.Document.Database.Limmax = max;
            }
        }
  
    }
}

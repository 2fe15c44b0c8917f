/*
 * Maps each drawing setting of the application onto the wrapped VectorDraw document. Most settings
 * go straight to vdDocument, while object snap goes through the document wrapper, and nothing is
 * cached here. Grid and snap spacings and the limits pass through the drawing scale: they are
 * divided on read and multiplied on write. Sizes, flags and the line type scale pass unchanged.
 * Every setter writes the VectorDraw value first and then raises OnPropertyChanged, and
 * IsCommandActive is read-only.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    /// <summary>
    /// The drawing settings of a VectorDraw document. Spacings and limits are kept by VectorDraw in scaled
    /// drawing units and are given here in application units (divided by the drawing scale), as the
    /// document's extents are.
    /// </summary>
    public class VectorDrawProperties : CadDocumentProperties
    {
        /// <summary>
        /// The concrete document, needed for its vdDocument, DrawingInfo and OSNAP, while the base
        /// gets only the drawing.
        /// </summary>
        private readonly VectorDrawDocument _document;

        public VectorDrawProperties(VectorDrawDocument document) : base(document.Drawing)
        {
            _document = document;
        }

        private vdDocument VdDocument
        {
            get { return _document.vdDocument; }
        }

        /// <summary>
        /// Read on every access, so a change of DrawingScale is seen by the next get or set. A
        /// scale of zero makes the getters divide by zero, which for doubles gives infinity or NaN.
        /// </summary>
        private double Scale
        {
            get { return _document.DrawingInfo.DrawingScale; }
        }

        public override double GridSpaceX
        {
            // With scale 100, a VectorDraw spacing of 50 reads as 0.5, and setting 0.5 stores 50
            // again.
            get { return VdDocument.GridSpaceX / Scale; }
            set { VdDocument.GridSpaceX = value * Scale; OnPropertyChanged(); }
        }

        public override double GridSpaceY
        {
            get { return VdDocument.GridSpaceY / Scale; }
            set { VdDocument.GridSpaceY = value * Scale; OnPropertyChanged(); }
        }

        public override double SnapSpaceX
        {
            get { return VdDocument.SnapSpaceX / Scale; }
            set { VdDocument.SnapSpaceX = value * Scale; OnPropertyChanged(); }
        }

        public override double SnapSpaceY
        {
            get { return VdDocument.SnapSpaceY / Scale; }
            set { VdDocument.SnapSpaceY = value * Scale; OnPropertyChanged(); }
        }

        public override int PickBoxSize
        {
            // Pick box and grip sizes are not scaled, because they are not drawing lengths.
            get { return VdDocument.GlobalRenderProperties.PickSize; }
            set { VdDocument.GlobalRenderProperties.PickSize = value; OnPropertyChanged(); }
        }

        public override int GripSize
        {
            get { return VdDocument.GlobalRenderProperties.GripSize; }
            set { VdDocument.GlobalRenderProperties.GripSize = value; OnPropertyChanged(); }
        }

        public override bool SnapMode
        {
            get { return VdDocument.SnapMode; }
            set { VdDocument.SnapMode = value; OnPropertyChanged(); }
        }

        public override bool Ortho
        {
            get { return VdDocument.OrthoMode; }
            set { VdDocument.OrthoMode = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Object snap is on while the document's DISABLE flag is clear (see VectorDrawDocument.OSNAP).
        /// </summary>
        public override bool OsnapMode
        {
            // Goes through the wrapper's OSNAP instead of vdDocument, so the wrapper's own flag
            // handling applies.
            get { return _document.OSNAP; }
            set { _document.OSNAP = value; OnPropertyChanged(); }
        }

        public override bool PickAdd
        {
            get { return VdDocument.GlobalRenderProperties.PickAdd; }
            set { VdDocument.GlobalRenderProperties.PickAdd = value; OnPropertyChanged(); }
        }

        public override double LineTypeScale
        {
            // The line type scale is a ratio and is not converted through the drawing scale.
            get { return VdDocument.LineTypeScale; }
            set { VdDocument.LineTypeScale = value; OnPropertyChanged(); }
        }

        public override bool IsCommandActive
        {
            // True while the active layout has a running action, for example during a pick or a
            // drawing command.
            get { return VdDocument.ActiveLayOut.ActiveAction != null; }
        }

        public override bool GridMode
        {
            get { return VdDocument.GridMode; }
            set { VdDocument.GridMode = value; OnPropertyChanged(); }
        }

        public override bool DrawHatchBoundary
        {
            get { return VdDocument.DrawHatchBoundary; }
            set { VdDocument.DrawHatchBoundary = value; OnPropertyChanged(); }
        }

        public override BoundingBox Limits
        {
            // Both corners are divided by the scale. With scale 100, VectorDraw limits
            // (0,0)-(42000,29700) read as (0,0)-(420,297).
            get { return VdDocument.Limits.AsCadBoundingBox().DivideBy(Scale); }
            set
            {
                // The corners are scaled back to VectorDraw units before the new Box replaces the
                // limits, so the value read back matches what was set.
                var scaled = value.MultiplyBy(Scale);
                VdDocument.Limits = new Box(scaled.BottomLeft.AsVdrawPoint(), scaled.TopRight.AsVdrawPoint());
                OnPropertyChanged();
            }
        }
    }
}

/*
 * Forwards each menu command of the application to VectorDraw's command action on the wrapped
 * document. Most methods make one call with no arguments, so prompts, picks and cancel handling
 * all happen inside VectorDraw. The zoom methods pass a mode letter and either a factor or two
 * corner points. The window zooms take their corners from the drawing limits, from one picked
 * object or from the grip selection. CalculateArea is the only method that returns a result, and
 * it converts VectorDraw's area into application units through the drawing scale.
 */
using System.Globalization;
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{
    /// <summary>
    /// The menu commands of a VectorDraw document. Each one runs the matching VectorDraw command on the
    /// document; the commands that need points or objects ask the user for them in the drawing.
    /// </summary>
    public class VectorDrawCommands : CadDocumentCommands
    {
        /// <summary>
        /// The concrete document, needed here for its vdDocument and DrawingInfo, which the base
        /// type does not offer.
        /// </summary>
        private readonly VectorDrawDocument _document;

        /// <summary>
        /// The same document also goes to the base class, so both refer to one document.
        /// </summary>
        public VectorDrawCommands(VectorDrawDocument document) : base(document)
        {
            _document = document;
        }

        /// <summary>
        /// Read anew on every access, so each command uses the command action that vdDocument holds
        /// at the moment of the call, not one captured at construction.
        /// </summary>
        private vdCommandAction CommandAction
        {
            get { return _document.vdDocument.CommandAction; }
        }

        public override void ZoomAll()
        {
            // Passes only the mode letter; the factor and both points stay null because this mode
            // needs neither.
            CommandAction.Zoom("A", null, null);
        }

        public override void ZoomExtend()
        {
            CommandAction.Zoom("E", null, null);
        }

        public override void ZoomIn()
        {
            // ZoomIn and ZoomOut pass the same mode with the factors 2.0 and 0.5, whose product is
            // 1.
            CommandAction.Zoom("S", 2.0, null);
        }

        public override void ZoomOut()
        {
            CommandAction.Zoom("S", 0.5, null);
        }

        public override void ZoomPrevious()
        {
            CommandAction.Zoom("P", null, null);
        }

        /// <summary>
        /// Zooms to the drawing's limits (kept by VectorDraw in scaled drawing units).
        /// </summary>
        public override void ZoomLimits()
        {
            var limits = _document.vdDocument.Limits;
            // The corners go to Zoom as VectorDraw holds them, with no division by the drawing
            // scale, so they stay in VectorDraw's own units as the zoom receives them.
            CommandAction.Zoom("W", limits.Min, limits.Max);
        }

        /// <summary>
        /// The user picks one object; the view is zoomed to its extents.
        /// </summary>
        public override void ZoomToObject()
        {
            vdFigure figure;
            gPoint point;
            // Waits for the user to pick one object in the drawing; the picked point is not used
            // here.
            _document.vdDocument.ActionUtility.getUserEntity(out figure, out point);
            // A cancelled pick, or a pick that hits no object, leaves figure null, and the view is
            // then left as it was.
            if (figure == null)
            {
                return;
            }

            // The window is the object's own bounding box, so the object fills the view as far as
            // the zoom allows.
            CommandAction.Zoom("W", figure.BoundingBox.Min, figure.BoundingBox.Max);
        }

        /// <summary>
        /// Zooms to the extents of the grip selection; nothing happens while nothing is selected.
        /// </summary>
        public override void ZoomToSelection()
        {
            var selection = _document.vdDocument.GetGripSelection();
            // An empty grip selection returns before any box is built, so the zoom never runs on a
            // box with nothing added.
            if (selection.Count == 0)
            {
                return;
            }

            // The box grows with each figure's bounding box; after the loop it covers every
            // selected object. For two figures spanning (0,0)-(10,5) and (8,2)-(20,30), the box is
            // (0,0)-(20,30).
            var box = new Box();
            foreach (vdFigure figure in selection)
            {
                box.AddBox(figure.BoundingBox);
            }


            CommandAction.Zoom("W", box.Min, box.Max);
        }

        public override void BkWorld()
        {
            // Sets the user coordinate system back to world; BkView does the matching step for the
            // current view.
            CommandAction.UCSWorld();
        }

        /// <summary>
        /// The user picks the area in the drawing; it is given in square application units (VectorDraw's area
        /// divided by the square of the drawing scale), or null when the user cancelled.
        /// </summary>
        public override string CalculateArea()
        {
            // CmdArea lets the user pick the area and gives a nullable value that is null when the
            // user cancels.
            var area = CommandAction.CmdArea();
            if (area == null)
            {
                return null;
            }

            // The area is divided by the square of the scale because area grows with the square of
            // length. With scale 100, a VectorDraw area of 250000 becomes 250000 / 10000 = 25,
            // formatted as "25.00" (with the decimal sign of the current culture, for example
            // "25,00").
            var scale = _document.DrawingInfo.DrawingScale;
            return (area.Value / (scale * scale)).ToString("0.00", CultureInfo.CurrentCulture);
        }

        public override void Purge()
        {
            CommandAction.CmdPurge();
        }

        public override void Redraw()
        {
            // Redraws the document's display through vdDocument itself rather than through the
            // command action.
            _document.vdDocument.Redraw(true);
        }

        public override void Regenerate()
        {
            // Regenerates all objects, unlike Redraw, which only repaints the current display.
            CommandAction.RegenAll();
        }

        public override void Redo()
        {
            CommandAction.Redo();
        }

        public override void Undo()
        {
            CommandAction.Undo("U");
        }

        public override void DrawCircleDiam()
        {
            CommandAction.CmdCircleDiam();
        }

        public override void Draw2PCircle()
        {
            CommandAction.CmdCircle2P();
        }

        public override void Draw3PCircle()
        {
            CommandAction.CmdCircle3P();
        }

        public override void Draw2TanCircle()
        {
            CommandAction.CmdCircle2Tan();
        }

        public override void Draw3TanCircle()
        {
            CommandAction.CmdCircle3Tan();
        }

        public override void DrawArcText()
        {
            CommandAction.CmdArcText();
        }

        public override void DrawMultiLine()
        {
            CommandAction.CmdMultiline();
        }

        public override void DrawSpline()
        {
            CommandAction.CmdSpline();
        }

        public override void DrawArc()
        {
            CommandAction.CmdArc();
        }

        public override void DrawCircle()
        {
            CommandAction.CmdCircle();
        }

        public override void DrawEllipse()
        {
            CommandAction.CmdEllipse();
        }

        public override void DrawImage()
        {
            CommandAction.CmdImage();
        }

        public override void DrawLeader()
        {
            CommandAction.CmdLeader();
        }

        public override void DrawLine()
        {
            CommandAction.CmdLine();
        }

        public override void DrawMultilineText()
        {
            CommandAction.CmdMText();
        }

        public override void DrawPoint()
        {
            CommandAction.CmdPoint();
        }

        public override void DrawPolyLine()
        {
            CommandAction.CmdPolyline();
        }

        public override void DrawRay()
        {
            CommandAction.CmdRay();
        }

        public override void DrawRayInfinite()
        {
            // The infinite ray maps to VectorDraw's XLine command.
            CommandAction.CmdXLine();
        }

        public override void DrawRectangle()
        {
            CommandAction.CmdRect();
        }

        public override void DrawText()
        {
            CommandAction.CmdText();
        }

        public override void ArrayPolar()
        {
            CommandAction.CmdArrayPolar();
        }

        public override void ArrayRectangular()
        {
            CommandAction.CmdArrayRectangular();
        }

        public override void Break()
        {
            CommandAction.CmdBreak();
        }

        public override void Explode()
        {
            CommandAction.CmdExplode();
        }

        public override void Fillet()
        {
            CommandAction.CmdFillet();
        }

        public override void Chamfer()
        {
            CommandAction.CmdChamfer();
        }

        public override void Offset()
        {
            CommandAction.CmdOffset();
        }

        public override void Rotate3D()
        {
            CommandAction.CmdRotate3D();
        }

        public override void Scale()
        {
            CommandAction.CmdScale();
        }

        public override void Slice()
        {
            CommandAction.CmdSlice();
        }

        public override void Trim()
        {
            CommandAction.CmdTrim();
        }

        public override void Join()
        {
            CommandAction.CmdJoin();
        }

        public override void Sketch()
        {
            CommandAction.CmdSketch();
        }

        public override void ClipImage()
        {
            CommandAction.CmdClipImage();
        }

        public override void RevisionCloud()
        {
            CommandAction.CmdRevCloud();
        }

        public override void AddAlignedDimension()
        {
            CommandAction.CmdDimAligned();
        }

        public override void AddAngularDimension()
        {
            CommandAction.CmdDimAngular();
        }

        public override void AddDiameterDimension()
        {
            CommandAction.CmdDimDiameter();
        }

        public override void AddHorizontalDimension()
        {
            CommandAction.CmdDimHorizontal();
        }

        public override void AddRadialDimension()
        {
            CommandAction.CmdDimRadial();
        }

        public override void AddVerticalDimension()
        {
            CommandAction.CmdDimVertical();
        }

        public override void AddAutoRotatedDimension()
        {
            CommandAction.CmdDimRotated();
        }

        public override void AddLineDimension()
        {
            CommandAction.CmdDimLinear();
        }

        public override void AddArcDimension()
        {
            CommandAction.CmdDimArc();
        }

        public override void AddPolyLineDimension()
        {
            CommandAction.CmdDimPolyline();
        }

        public override void AddContinuousLinearDimension()
        {
            // The continuous linear dimension maps to VectorDraw's continue command.
            CommandAction.CmdDimContinue();
        }

        public override void AddContinuousStackedDimension()
        {
            // The stacked dimension maps to VectorDraw's baseline command.
            CommandAction.CmdDimBaseline();
        }

        public override void Start3DRotation()
        {
            // 3D rotation maps to VectorDraw's orbit command, which the user ends inside
            // VectorDraw.
            CommandAction.CmdOrbit();
        }

        public override void ZoomWindow()
        {
            // Unlike the other zooms, this one lets VectorDraw ask the user for both window
            // corners.
            CommandAction.CmdZoomWindow();
        }

        public override void BkView()
        {
            CommandAction.CmdUcsView();
        }

        public override void AddAttribute()
        {
            CommandAction.CmdAttDef();
        }

        public override void Bhatch()
        {
            CommandAction.CmdHatch();
        }

        public override void CalculateDistance()
        {
            // Unlike CalculateArea, the measured distance is not returned; it stays inside
            // VectorDraw's command.
            CommandAction.CmdDist();
        }

        public override void EditAttribute()
        {
            CommandAction.CmdAttEdit();
        }

        public override void ImportPdf()
        {
            CommandAction.CmdImportPdf();
        }

        public override void ExportToPdf()
        {
            CommandAction.CmdExportPdf();
        }

        public override void PlotPdf()
        {
            CommandAction.CmdPlotPdf();
        }

        public override void InsertBlock()
        {
            CommandAction.CmdInsert();
        }

        public override void MakeBlock()
        {
            CommandAction.CmdMakeBlock();
        }

        public override void ShowId()
        {
            CommandAction.CmdId();
        }

        public override void ToBack()
        {
            CommandAction.CmdToBack();
        }

        public override void ToFront()
        {
            CommandAction.CmdToFront();
        }

        public override void WriteBlock()
        {
            CommandAction.CmdWriteBlock();
        }

        public override void SearchText()
        {
            CommandAction.CmdFind();
        }

        public override void Draw3DBox()
        {
            // The user variants of the box and sphere commands are used, so the sizes come from
            // the user's picks.
            CommandAction.CmdBox3dUser();
        }

        public override void Draw3DCone()
        {
            CommandAction.CmdCone();
        }

        public override void Draw3DFace()
        {
            CommandAction.CmdFace3d();
        }

        public override void Draw3DMesh()
        {
            CommandAction.CmdMesh();
        }

        public override void Draw3DSphere()
        {
            CommandAction.CmdSphereUser();
        }

        public override void DrawTorus()
        {
            CommandAction.CmdTorus();
        }

        public override void CutPolyFace()
        {
            CommandAction.CmdCutPolyface();
        }

        public override void AddSectionClip()
        {
            CommandAction.CmdSectionClip();
        }

        public override void Thickness()
        {
            CommandAction.CmdThickness();
        }

        public override void HideEdges()
        {
            CommandAction.CmdHideEdges();
        }

        public override void RemoveFaces()
        {
            CommandAction.CmdRemoveFaces();
        }

        public override void Volume()
        {
            CommandAction.CmdVolume();
        }

        public override void Union()
        {
            CommandAction.CmdUnion();
        }

        public override void Intersection()
        {
            CommandAction.CmdIntersection();
        }

        public override void Substraction()
        {
            // The method name keeps its spelling, which the base type's override requires; the
            // VectorDraw command is the subtraction.
            CommandAction.CmdSubtraction();
        }

        public override void ReverseSubsctraction()
        {
            // The reverse variant of the subtraction; the method name keeps the spelling the base
            // type's override requires.
            CommandAction.CmdReverseSubtraction();
        }

        public override void ClipboardCopy()
        {
            // The clipboard commands leave the choice of objects and the paste position to
            // VectorDraw.
            CommandAction.CmdClipCopy();
        }

        public override void ClipboardCut()
        {
            CommandAction.CmdClipCut();
        }

        public override void ClipboardPaste()
        {
            CommandAction.CmdClipPaste();
        }

        public override void CopyWithBasePoint()
        {
            // Copies with a base point that the user picks, so a later paste can be placed
            // relative to that point.
            CommandAction.CmdCopyBase();
        }

        public override void Divide()
        {
            CommandAction.CmdDivide();
        }

        public override void DivideToCurves()
        {
            CommandAction.CmdDivideToCurves();
        }

        public override void SetViewPointToBack()
        {
            // View3D takes the view or render mode as a keyword string, passed exactly as written;
            // the viewpoint methods and the render mode methods all use it.
            CommandAction.View3D("VBACK");
        }

        public override void SetViewPointToBottom()
        {
            CommandAction.View3D("VBOTTOM");
        }

        public override void SetViewPointToFront()
        {
            CommandAction.View3D("VFRONT");
        }

        public override void SetViewPointToLeft()
        {
            CommandAction.View3D("VLEFT");
        }

        public override void SetViewPointToNorthEast()
        {
            CommandAction.View3D("VINE");
        }

        public override void SetViewPointToNorthWest()
        {
            CommandAction.View3D("VINW");
        }

        public override void SetViewPointToRight()
        {
            CommandAction.View3D("VRIGHT");
        }

        public override void SetViewPointToSouthEast()
        {
            CommandAction.View3D("VISE");
        }

        public override void SetViewPointToSouthWest()
        {
            CommandAction.View3D("VISW");
        }

        public override void SetViewPointToTop()
        {
            CommandAction.View3D("VTOP");
        }

        public override void SetRenderModeToHide()
        {
            // From here on, the same View3D call switches the render mode instead of the
            // viewpoint.
            CommandAction.View3D("HIDE");
        }

        public override void SetRenderModeToRender()
        {
            CommandAction.View3D("RENDER");
        }

        public override void SetRenderModeToShade()
        {
            CommandAction.View3D("SHADE");
        }

        public override void SetRenderModeToShadeOn()
        {
            CommandAction.View3D("SHADEON");
        }

        public override void SetRenderModeToWire2D()
        {
            CommandAction.View3D("WIRE2D");
        }

        public override void SetRenderModeToWire()
        {
            CommandAction.View3D("WIRE");
        }
    }
}

/*
 * Adapts a VectorDraw vdDocument to the CadDocument contract: selection, highlighting, zooming,
 * recovery files and turning VectorDraw figures into CadApi graphic objects. Editing commands such
 * as copy, erase, move and rotate each build a VectorDraw action object and hand it to the
 * library's shared exchange core, which runs it. The zoom overloads work out a padded rectangle
 * with AdjustZoomArea, pass it to ZoomWindow and then regenerate. Most members dereference
 * vdDocument and its active layout directly, so a loaded document is needed; only the two
 * selection methods check for a missing document, layout or selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    using System.IO;

    using CadApi.DocumentHandling;
    using CadApi.GraphicPrimitives;
    using CadApi.GraphicPrimitives.CadDimensions;
    using CadApi.ViewHandling;
    using CadApi.ViewHandling.CadViews;
    using Talrovel.Studio.Engine.DocumentModel;
    using Teigha.Geometry;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Serialize;
    using Talrovel.Studio.CadApi.VectorDrawProvider.TalrovelFigures;
    using System.Windows;

    using VectorDraw.Actions;

    public class VectorDrawDocument: CadDocument
    {
        /// <summary>
        /// Appended to the drawing's file name in RecoveryFileName before the final extension there
        /// is replaced by ".vdml".
        /// </summary>
        public const string BackupFileExtension = ".vdml.bak";

        /// <summary>
        /// Backing value for HostApplication; the LorviRenViewModel property below has its own
        /// separate storage.
        /// </summary>
        private PelneFenViewModel _lorviRenViewModel;

        public PelneFenViewModel LorviRenViewModel { get; private set; }

        /// <summary>
        /// RecoveryFileName runs its file-name lookup through this host's InvokeIfRequired.
        /// </summary>
        public override IDocumentHostApplication HostApplication => this._lorviRenViewModel;



        public override ICadUserActions UserActions
        {
            get { return InternalUserActions; }
        }

        /// <summary>
        /// The wrapped VectorDraw document that nearly every member of this class reads or drives.
        /// </summary>
        public vdDocument vdDocument { get; private set; }

        #region Methods

        /// <summary>
        /// The handle is ignored: the result is the extents of layout 0, the layout
        /// SwitchToModelSpace activates, or a zero-size box at the origin when there are no
        /// layouts.
        /// </summary>
        public override BoundingBox GetBoundingBox(string cadHandle)
        {
            if (vdDocument.Layouts != null && vdDocument.Layouts.Count > 0)
                return
                    vdDocument.Layouts[0].BoundingBox.AsCadBoundingBox();
            return new BoundingBox(new Point3d(0, 0, 0),
                                    new Point3d(0, 0, 0));
        }

        public override void AddBitmap(string fileName, Point3d insertionPointBottomLeft, double imageWidthInMeter, double rotation)
        {
        }

        /// <summary>
        /// Reports success without opening an undo group in the VectorDraw document; EndUndoBlock
        /// does the same on the closing side.
        /// </summary>
        public override bool BeginUndoBlock()
        {
            return true;
        }

        /// <summary>
        /// Empties the active layout's selection; it does nothing if the document, layout or
        /// selection is null.
        /// </summary>
        public override void ClearSelectedHandles()
        {
            if (vdDocument != null && vdDocument.ActiveLayOut != null && vdDocument.ActiveLayOut.Selection != null) 
                vdDocument.ActiveLayOut.Selection.RemoveAll();
        }

        /// <summary>
        /// The action object is built here and run by the library's global exchange core. The other
        /// editing commands in this class follow the same two steps.
        /// </summary>
        public override void Copy()
        {
            VectorDraw.Actions.vdActionCopy1 c = new vdActionCopy1();
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(c);
        }

    

        /// <summary>
        /// The VectorDraw filter gets null DXF codes and values. It is wrapped in a CadFilter named
        /// "Filter2" that keeps a reference to this document.
        /// </summary>
        public override CadFilter CreateFilter()
        {
            Filter filter=new Filter();
            filter.dxfCodes = null;
            filter.values = null;
            var cadFilter = new CadFilter("Filter2", filter, this);
            return cadFilter;
        }

        public override bool EndUndoBlock()
        {
            return true;
        }

        public override void Erase()
        {
            VectorDraw.Actions.vdActionErase1 r=new vdActionErase1();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(r);
            
        }

        public override void Extend()
        {
            VectorDraw.Actions.vdActionStretch_Extend s = new vdActionStretch_Extend();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(s);
        }

        /// <summary>
        /// Uses the active layout's extents, whereas GetBoundingBox always uses layout 0.
        /// </summary>
        public override BoundingBox GetDrawingExtends()
        {
            return
                vdDocument.ActiveLayOut.BoundingBox.AsCadBoundingBox();
        }

        /// <summary>
        /// Iterator method, so the selection is read when the result is enumerated, not when this
        /// is called. Each handle is returned as its string form, and nothing is yielded if the
        /// document, layout or selection is missing.
        /// </summary>
        public override IEnumerable<string> GetSelectedHandles()
        {
            if(vdDocument!=null 
                    && vdDocument.ActiveLayOut!=null
                    && vdDocument.ActiveLayOut.Selection!=null)
                        for (int i = 0; i < vdDocument.ActiveLayOut.Selection.Count; i++)
                            yield return vdDocument.ActiveLayOut.Selection[i].Handle.ToString();
            yield break;
        }

        /// <summary>
        /// Highlighting here means showing grips. The handle's string form is looked up in the
        /// active layout's entities, and a handle with no matching figure is skipped silently.
        /// </summary>
        public override void HighLight(CadHandle handle, bool highLight = true)
        {
            vdFigure vdf;
            if ((vdf = this.vdDocument.ActiveLayOut.Entities.GetItemByHandle(handle.ToString())) != null)
            {
                vdf.ShowGrips = highLight;
            }
    	}
     
        /// <summary>
        /// Same lookup as the single-handle overload, applied to each handle in turn; unmatched
        /// handles are skipped.
        /// </summary>
        public override void HighLight(IEnumerable<CadHandle> handles, bool highLight = true)
        {
            foreach (var handle in handles)
            {
                vdFigure vdf;
                if ((vdf = this.vdDocument.ActiveLayOut.Entities.GetItemByHandle(handle.ToString())) != null)
                {

                    vdf.ShowGrips = highLight;
                }
            }
        }

        public override void MatchProperties()
        {
            VectorDraw.Actions.vdActionMatchProperties m = new vdActionMatchProperties();

            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(m);
        }

        public override void Mirror()
        {
            vdActionMirror1 mi = new vdActionMirror1();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(mi);
        }

        public override void Move()
        {
            VectorDraw.Actions.vdActionMove1 m = new vdActionMove1();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(m);
        }

        /// <summary>
        /// Runs the same copy action as Copy.
        /// </summary>
        public override void MultipleCopy()
        {
            
                VectorDraw.Actions.vdActionCopy1 c = new vdActionCopy1();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(c);
        }

        /// <summary>
        /// A null prompt is ignored; an empty string is still passed to the document.
        /// </summary>
        public override void Prompt(string promptText = null)
        {
            if(promptText!=null)
            vdDocument.Prompt(promptText);
        }

        /// <summary>
        /// Regenerates through Regen(true), the same call Regenerate makes.
        /// </summary>
        public override void RequestRedraw()
        {
            vdDocument.Regen(true);
        }

        public override void Rotate()
        {
            
                vdActionRotate1 r = new vdActionRotate1();
            
            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(r);
        }

        /// <summary>
        /// A ".dwg" extension, matched case-insensitively, is swapped for "dxf" by cutting its last
        /// three characters, so "plan.DWG" is saved as "plan.dxf". Any other name, including null
        /// or empty, goes to SaveAs unchanged.
        /// </summary>
        public override void SaveAsRecoveryFile(string recoveryFileName)
        {
            string filename = recoveryFileName;
            if (!string.IsNullOrEmpty(filename) &&
                string.Compare(Path.GetExtension(filename), ".dwg", StringComparison.OrdinalIgnoreCase) == 0)
            {
                filename = filename.Substring(0, filename.Length - 3) + "dxf";
            }

            this.vdDocument.SaveAs(filename);
        }

        public override void SendEscape()
        {
           
        }

        public override void ShowTextStyleEditor()
        {
            
        }

        public override void Stretch()
        {
            VectorDraw.Actions.vdActionStretch s = new vdActionStretch();

            VectorDraw.Actions.vdActionExchange.g_ExchageCore.DoAction(s);
        }

        /// <summary>
        /// Makes layout index 0 active and always reports success.
        /// </summary>
        public override bool SwitchToModelSpace()
        {
            this.vdDocument.Layouts.SetActive(0);
            return true;
        }

        /// <summary>
        /// Returns default(Matrix3d) without reading the drawing, and SetUcs below ignores its
        /// argument.
        /// </summary>
        public override Teigha.Geometry.Matrix3d GetUcs()
        {
            return default(Teigha.Geometry.Matrix3d);
        }

        public override void SetUcs(Matrix3d ucsMatrix)
        {
            
        }

        public override void Regenerate()
        {
            this.vdDocument.Regen(true);
        }

       
        /// <summary>
        /// Undoes one step in the document's history and reports true whether or not anything was
        /// undone.
        /// </summary>
        public override bool UndoLastOperation()
        {
            this.vdDocument.UndoHistory.Undo();
            return true;
        }

        public override void ViewCenter(Point3d point)
        {
            
        }

        public override void ViewCenter(CadHandleCollection handles)
        {
        }


        /// <summary>
        /// The window width is turned into a circle radius: a width of 10 zooms to a circle of
        /// radius 5 around the center.
        /// </summary>
        public override void Zoom(Point3d center, double windowWidth)
        {
            
            this.vdDocument.ZoomCircle(center.AsVdrawPoint(), windowWidth/2);
        }

        /// <summary>
        /// Looks up the entity twice to get its extents, pads them with AdjustZoomArea, zooms to
        /// that window and redraws.
        /// </summary>
        public override void Zoom(CadHandle handle, double zoomFactor = 1, double minFactor = 0)
        {
            var adjustZoomArea = AdjustZoomArea(InternalEntityRepository.GetById(handle).GeometryExtends.MinPoint,
                                        InternalEntityRepository.GetById(handle).GeometryExtends.MaxPoint,
                                        zoomFactor,
                                        minFactor);

            this.vdDocument.ZoomWindow(adjustZoomArea[0].AsVdrawPoint(), adjustZoomArea[1].AsVdrawPoint());
            RequestRedraw();
        }

        /// <summary>
        /// Merges the XY extents of all handles into one box, drops Z to 0, pads it and zooms to
        /// it. With no handles the bounds stay at ±Double.MaxValue, with the minimum above the
        /// maximum, and that inverted box is passed on.
        /// </summary>
        public override void Zoom(CadHandleCollection handles, double zoomFactor = 1, double minFactor = 0)
        {
            double minLong = Double.MaxValue;
            double minLat = Double.MaxValue;

            double maxLong = Double.MinValue;
            double maxLat = Double.MinValue;

            foreach (var handle in handles)
            {
                var geometryExtends = InternalEntityRepository.GetById(handle).GeometryExtends;
                minLong = Math.Min(geometryExtends.MinPoint.X, minLong);
                minLat = Math.Min(geometryExtends.MinPoint.Y, minLat);

                maxLong = Math.Max(geometryExtends.MaxPoint.X, maxLong);
                maxLat = Math.Max(geometryExtends.MaxPoint.Y, maxLat);
            }

            // The merged corners go through gPoint and AsCadPoint so they arrive as Point3d values
            // for AdjustZoomArea.
            var adjustZoomArea = AdjustZoomArea(
                                               new  gPoint(minLong, minLat, 0).AsCadPoint(),
                                               new  gPoint(maxLong, maxLat, 0).AsCadPoint(),
                                                zoomFactor,
                                                minFactor);

            this.vdDocument.ZoomWindow(adjustZoomArea[0].AsVdrawPoint(), adjustZoomArea[1].AsVdrawPoint());
            RequestRedraw();
        }

        public override void ZoomAll()
        {
            this.vdDocument.ZoomAll();
        }

        public override void Focus()
        {
            this.vdDocument.WindowsHandle.SetFocus();
        }

        /// <summary>
        /// Reports success without changing the drawing.
        /// </summary>
        public override bool ExplodeHandle(string handle)
        {
            return true;
        }
        #endregion // Methods

        #region override methods

        /// <summary>
        /// The file name is read inside HostApplication.InvokeIfRequired and written to a captured
        /// local, which is returned once that call finishes. The result is null when the document
        /// has no file name.
        /// </summary>
        public override string RecoveryFileName
        {
            get
            {
                string recoveryFileName = null;;
                HostApplication.InvokeIfRequired(
                    () =>
                    {

                        var activeFilename = this.vdDocument.FileName;
                        if (!string.IsNullOrEmpty(activeFilename))
                        {
                            // Example: "C:\plan.dwg" becomes "C:\plan.dwg.vdml.bak", and
                            // ChangeExtension turns that into "C:\plan.dwg.vdml", so the original
                            // extension stays inside the name.
                            recoveryFileName = activeFilename + BackupFileExtension;
                            // All backup files are saved in *.vdml-format!!
                            recoveryFileName = Path.ChangeExtension(recoveryFileName, ".vdml");
                        }

                    });
                return recoveryFileName;
            }
        }

        #endregion // override methods
        #region Private methods

        /// <summary>
        /// Corrects the zoom area.
        /// </summary>
        /// <param name="minPoint">The min point.</param>
        /// <param name="maxPoint">The max point.</param>
        /// <param name="zoomFactor">The zoom factor.</param>
        /// <param name="minFactor">The min factor.</param>
        /// <returns></returns>
        protected Point3dCollection AdjustZoomArea(Point3d minPoint, Point3d maxPoint, double zoomFactor, double minFactor)
        {
            // Half the extent in each axis. Each side is pushed out by zoomFactor times this
            // half-extent: min (0,0), max (10,4), factor 1 gives a window from (-5,-2) to (15,6).
            var width = (maxPoint.X - minPoint.X) / 2;
            var height = (maxPoint.Y - minPoint.Y) / 2;

            var xCorrection = 0.0;
            var yCorrection = 0.0;

            // Fixed value of 2 per axis; with minFactor it sets the smallest half-extent,
            // minFactor*2/1000, that is allowed without correction.
            var millimeterOnScreenInX = 2;
            var millimeterOnScreenInY = 2;

            // Only when minFactor > 0, a half-extent below the threshold gets half its shortfall
            // added to each side. With minFactor 3000 the threshold is 6, so the example above
            // gets xCorrection 0.5 and yCorrection 2, giving a window from (-5.5,-4) to (15.5,8).
            if (minFactor > 0)
            {
                if (width < (minFactor * millimeterOnScreenInX) / 1000)
                    xCorrection = (((minFactor * millimeterOnScreenInX) / 1000) - width) / 2;

                if (height < (minFactor * millimeterOnScreenInY) / 1000)
                    yCorrection = (((minFactor * millimeterOnScreenInY) / 1000) - height) / 2;
            }

            // Both corners get Z = 0 whatever the input Z was.
            return new Point3dCollection(new[]
                {
                  new Point3d(minPoint.X - zoomFactor * width - xCorrection, minPoint.Y - zoomFactor * height - yCorrection, 0),
                  new Point3d(maxPoint.X + zoomFactor * width + xCorrection, maxPoint.Y + zoomFactor * height + yCorrection, 0)
                }

                                        );
        }

        /// <summary>
        /// Tests the figure type in a fixed order and the first match wins. Only arc and circle
        /// radii and text height are multiplied by layout 0's Scale, which is replaced by 1 when
        /// doNotUseScaleFactor is set; points are never scaled. An unmatched type returns null
        /// before Document and UserData are set.
        /// </summary>
        internal CadGraphicObject CreateCadObjectFromFigure(vdFigure figure, bool doNotUseScaleFactor)
        {
            CadGraphicObject returnValue;
            double scaleFactor = doNotUseScaleFactor ? 1 : this.vdDocument.Layouts[0].Scale;
            if (figure is vdFigureArc)
            {
                var figureArc = (vdFigureArc) figure;

                // VectorDraw angles are in degrees here and become radians: a start angle of 90
                // becomes π/2.
                returnValue= new CadArc(
                                    figureArc.Center.AsCadPoint(),
                                    figureArc.Radius*scaleFactor,
                                    (figureArc.StartAngle/180)*Math.PI,
                                    (figureArc.EndAngle/180)*Math.PI
                                    );
            }
            else
            if (figure is vdFigureCircle)
            {
                var vdCircle = (vdFigureCircle) figure;
                returnValue= new CadCircle(
                                       vdCircle.CenterPoint.AsCadPoint(),
                                       vdCircle.Radius*scaleFactor
                                       );
            }
            else
                if (figure is vdFigureEllipse)
                {
                    var ellipse =(vdFigureEllipse) figure;
                    // Start and end angles go through the ellipse helper along with the axes and
                    // center. The vdEllipse branch below does the same conversion but is reached
                    // only for figures that are not vdFigureEllipse.
                    double[] startAndEnd=GeometryHelper.EllipseCoordinateConvertor.RelativeAngleToEllipseAngle(ellipse.PrimaryAxis.AsCadPoint(),
                                                                                                              ellipse.SecondaryAxis.AsCadPoint(),
                                                                                                              ellipse.CenterPoint.AsCadPoint(),
                                                                                                              ellipse.StartAngle,
                                                                                                              ellipse.EndAngle);
                    returnValue= new CadEllipse2D(ellipse.CenterPoint.AsCadPoint(),
                                              ellipse.PrimaryAxis.AsCadPoint(),
                                              ellipse.SecondaryAxis.AsCadPoint(),
                                                  startAndEnd[0],
                                                  startAndEnd[1]);
                }
                else if (figure is vdEllipse)
                {
                    var ellipse = (vdEllipse)figure;
                    double[] startAndEnd = GeometryHelper.EllipseCoordinateConvertor.RelativeAngleToEllipseAngle(ellipse.PrimaryAxis.AsCadPoint(),
                                                                                                              ellipse.SecondaryAxis.AsCadPoint(),
                                                                                                              ellipse.CenterPoint.AsCadPoint(),
                                                                                                              ellipse.StartAngle,
                                                                                                              ellipse.EndAngle);
                    returnValue = new CadEllipse2D(ellipse.CenterPoint.AsCadPoint(),
                                              ellipse.PrimaryAxis.AsCadPoint(),
                                              ellipse.SecondaryAxis.AsCadPoint(),
                                                  startAndEnd[0],
                                                  startAndEnd[1]);
                }
            else
            if (figure is vdFigureLine)
            {
                var line =(vdFigureLine) figure;
                returnValue= new CadLine(
                                     line.StartPoint.AsCadPoint(),
                                     line.EndPoint.AsCadPoint()
                                     );
            }
            else
            if (figure is vdFigureText)
            {
                var cadText=((vdFigureText) figure);
                // Left-aligned text is placed at its insertion point; any other alignment uses the
                // first text boundary point. Both pass the active layout's extents, not the text's
                // own.
                if(cadText.TextAlignment==TextAlignmentType.ALIGNLEFT)
                    returnValue= new CadText(
                                           cadText.TextString,
                                           cadText.Height*scaleFactor,
                                           cadText.Angle,
                                           cadText.InsertionPoint.AsCadPoint(),
                                           cadText.Document.ActiveLayOut.BoundingBox.AsCadBoundingBox()
                                           );
                else
                {
                    returnValue = new CadText(
                                            cadText.TextString,
                                            cadText.Height * scaleFactor,
                                            cadText.Angle,
                                            cadText.TextBoundaryPoints[0].AsCadPoint(),
                                            cadText.Document.ActiveLayOut.BoundingBox.AsCadBoundingBox()
                                            );
                    
                }
            }
            else
            if (figure is vdFigureBezier)
            {
                // The Bezier's control points become a Teigha point array.
                var cadText = ((vdFigureBezier)figure);
                returnValue =
                        new CadBezier(
                                cadText.Points.AsTheigaPointArray());
            }
            else
                if (figure is vdPolyline)
                {
                    // The third argument is true only when the polyline is a VectorDraw 3D
                    // polyline; the closed flag is copied.
                    returnValue =new CadPolyLine((figure as vdPolyline).Vertices.AsTheigaPointArray(),
                        ((vdPolyline) figure).Closed, figure is VectorDraw3Ds.vdPolyline3D);
                }
            else
                {
                    return null;
                }

            // Every converted object is tied to this document and carries the figure's user data.
            returnValue.Document = this;
            returnValue.UserData = figure.UserData;

            return returnValue;
        }

  
        #endregion

        private void LorviRenViewModel_DocumentOpen(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Active-layout lookup by handle string; the HighLight methods treat a null result from
        /// the same call as "not found".
        /// </summary>
        internal VectorDraw.Professional.vdPrimaries.vdFigure FindFigureFromUndeletedHandle(string handle)
        {
            var vdFigure = this.vdDocument.ActiveLayOut.Entities.GetItemByHandle(handle);
            return vdFigure;
        }

        private void HighLightGripSelection(vdSelection gripSelection)
        {
        }

        protected override void EnableUndo()
        {
        }

        protected override void DisableUndo()
        {
        }

        private void UnHighLightGripSelection()
        {
        }

        private void _vdDocument_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
        }

        /// <summary>
        /// Writes nothing; in this class only SaveAsRecoveryFile writes the drawing to disk.
        /// </summary>
        protected override void InternalSaveAs(string filename)
        {
        }

        private void vdDocument_OnAddItem(object obj, ref bool Cancel)
        {
        }

        private void vdDocument_OnAfterModifyObject(object sender, string propertyname)
        {
        }
    }
}

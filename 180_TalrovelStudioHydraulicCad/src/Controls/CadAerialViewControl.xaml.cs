/*
 * Shows a small picture of the whole active drawing with a rectangle marking the part the main CAD
 * view shows, and lets the user pan and zoom that view from here. Document events, size changes
 * and mouse actions never update this control directly; they start one of two one-shot timers
 * whose ticks rebuild the bitmap or move the rectangle. The bitmap pass also recomputes
 * _boundingBox, the drawing extent that the rectangle and both coordinate transforms depend on.
 * Mouse positions are turned into drawing coordinates and written to the layout's ViewCenter, and
 * wheel steps scale its ViewSize.
 */
#region

using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Ui.Wpf.Graphics;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using Graphics = System.Drawing.Graphics;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using WpfImage = System.Windows.Controls.Image;

#endregion

namespace Talrovel.Studio.Hydraulic.Cad.Controls;

/// <summary>
/// Interaction logic for CadAerialViewControl.xaml
/// </summary>
public partial class CadAerialViewControl
{
    #region Fields (5)

    /// <summary>
    /// Set only by RefreshCanvasBitmap; null means there is no document or the drawing is empty.
    /// </summary>
    private VectorDraw.Geometry.Box _boundingBox;
    private DispatcherTimer _dispatcherTimerCanvas;
    private DispatcherTimer _dispatcherTimerRectangle;
    private Bitmap _renderCanvas;
    private vdDocument _vdDocument;

    #endregion Fields

    #region Constructors (1)

    public CadAerialViewControl()
    {
        InitializeComponent();
        // A Bitmap needs non-zero sides, so this starts at 1x1 until OnRenderSizeChanged supplies
        // the real pixel size.
        RenderCanvasSize = new Size(1, 1);

        InitializeTimers();
    }

    #endregion Constructors

    #region Properties (2)

    public VectorDrawDocument CadDocument
    {
        // Write-only. The handlers move from the old vdDocument to the new one, so only the
        // current drawing triggers refreshes; null hides the canvas and shows the hint label.
        set
        {
            if (_vdDocument != null)
            {
                _vdDocument.OnAfterAddItem -= VdDocument_OnAfterAddItem;
                _vdDocument.OnAfterModifyObject -= VdDocument_OnAfterModifyObject;
            }

            _vdDocument = value?.vdDocument;
            if (_vdDocument != null)
            {
                _vdDocument.OnAfterModifyObject += VdDocument_OnAfterModifyObject;
                _vdDocument.OnAfterAddItem += VdDocument_OnAfterAddItem;
            }

            Canvas.Visibility = _vdDocument == null ? Visibility.Collapsed : Visibility.Visible;
            LorviRenHintLabel.Visibility = _vdDocument != null ? Visibility.Collapsed : Visibility.Visible;

            TriggerCanvasUpdate();
            TriggerRectangleUpdate();
        }
    }

    /// <summary>
    /// If set and hidden, both refresh passes return early, and because the timers stop after each
    /// tick, the skipped work waits for the next trigger.
    /// </summary>
    public ToolView ToolView { get; set; }

    private Size RenderCanvasSize { get; set; }

    #endregion Properties

    #region Methods (20)

    // Private Methods (20) 

    private void InitializeTimers()
    {
        // The rectangle timer fires 25 ms after the canvas timer, so when both are started
        // together the rectangle uses the _boundingBox that the bitmap pass just recomputed;
        // ApplicationIdle lets ticks wait until the dispatcher is idle.
        var timeSpan = new TimeSpan(0, 0, 1);
        _dispatcherTimerCanvas = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
        _dispatcherTimerCanvas.Interval = timeSpan;
        _dispatcherTimerCanvas.Tick += DispatcherTimerCanvas_Tick;
        _dispatcherTimerCanvas.Start();

        var timeSpan1 = new TimeSpan(0, 0, 0, 1, 25);
        _dispatcherTimerRectangle = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
        _dispatcherTimerRectangle.Interval = timeSpan1;
        _dispatcherTimerRectangle.Tick += DispatcherTimerRectangle_Tick;
        _dispatcherTimerRectangle.Start();
    }

    /// <summary>
    /// Stopping in the tick makes the timer one-shot: several triggers within one interval give a
    /// single rebuild.
    /// </summary>
    private void DispatcherTimerCanvas_Tick(object sender, EventArgs e)
    {
        RefreshCanvasBitmap();
        _dispatcherTimerCanvas.Stop();
    }

    private void DispatcherTimerRectangle_Tick(object sender, EventArgs e)
    {
        RepositionHighlightRectangle();
        _dispatcherTimerRectangle.Stop();
    }

    private void VdDocument_OnAfterAddItem(object obj)
    {
        TriggerCanvasUpdate();
    }

    /// <summary>
    /// Triggers the DispatcherTimer to redraw the Highlight rectangle.
    /// </summary>
    private void TriggerRectangleUpdate()
    {
        _dispatcherTimerRectangle.Start();
    }
    /// <summary>
    /// Triggers the DispatcherTimer to update the canvas bitmap.
    /// </summary>
    private void TriggerCanvasUpdate()
    {
        _dispatcherTimerCanvas.Start();
    }

    private void CadDocument_ObjectErased(object sender, Talrovel.Core.CadApi.DrawingObjectEventArgs e)
    {
        TriggerCanvasUpdate();
    }

    /// <summary>
    /// A change to the view centre or size only moves the visible area, so repositioning the
    /// rectangle is enough; a deletion can shrink the extent and needs a re-render.
    /// </summary>
    private void VdDocument_OnAfterModifyObject(object sender, string propertyname)
    {
        // Update the screen if the VCS has been updated.
        if (propertyname is "ViewCenter" or "ViewSize")
        {
            TriggerRectangleUpdate();
        }

        if (propertyname == "Deleted")
        {
            TriggerCanvasUpdate();
        }
    }

    private void CadDocument_DocumentChanged(object sender, EventArgs e)
    {
        TriggerCanvasUpdate();
        TriggerRectangleUpdate();
    }

    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        base.OnRenderSizeChanged(sizeInfo);

        // Both corners are mapped to the screen to get the size in device pixels, so at 150 %
        // scaling a 200x100 control gives a 300x150 bitmap; each side stays at least 1.
        var size1 = sizeInfo.NewSize;
        var point1 = this.PointToScreen(new Point(0.0, 0.0));
        var point2 = this.PointToScreen(new Point((int) size1.Width, (int) size1.Height));
        RenderCanvasSize = new Size(Math.Max(1, (int) (point2.X - point1.X)), Math.Max(1, (int) (point2.Y - point1.Y)));

        TriggerCanvasUpdate();
        TriggerRectangleUpdate();
    }

    private void RefreshCanvasBitmap()
    {
        // Ignore btw render if our main ToolView is not visible.
        if (ToolView != null && !ToolView.IsViewVisible)
            return;

        var vdLayout = _vdDocument?.ActiveLayOut;
        _boundingBox = vdLayout?.Entities.GetBoundingBox(true, false);
        // An empty extent becomes null, so an empty drawing is handled like no document: a white
        // fill and an empty rectangle.
        if (_boundingBox != null && _boundingBox.IsEmpty)
        {
            _boundingBox = null;
        }

        var size = RenderCanvasSize;
        var width = size.Width;
        var height = size.Height;

        _renderCanvas?.Dispose();
        _renderCanvas = new Bitmap(width, height);
        using (var graphics = Graphics.FromImage(_renderCanvas))
        {
            if (_boundingBox != null)
            {
                // Render drawing:
                vdLayout?.RenderToGraphics(graphics, _boundingBox, 0, 0, width, height, 0);
            }
            else
            {
                graphics.FillRectangle(
                    System.Drawing.Brushes.White,
                    0,
                    0,
                    width,
                    height);
            }

        }

        WpfImage.Source = ImageHelper.GetImageSourceFromBitmap(_renderCanvas);
        WpfImage.Width = Canvas.ActualWidth;
        WpfImage.Height = Canvas.ActualHeight;

    }

    /// <summary>
    /// Repositions the highlighting rectangle on top of the WPF image to indicate the currently displayed CAD area.
    /// </summary>
    private void RepositionHighlightRectangle()
    {
        // Ignore reposition if our main ToolView is not visible.
        if (ToolView != null && !ToolView.IsViewVisible)
            return;

        var rectangle = CalcHighlightRectangle();

        Canvas.SetLeft(HighlightRectangle, rectangle.Left);
        Canvas.SetTop(HighlightRectangle, rectangle.Top);
        if (rectangle.Width <= double.MaxValue)
        {
            HighlightRectangle.Width = rectangle.Width;
        }
        if (rectangle.Height <= double.MaxValue)
        {
            HighlightRectangle.Height = rectangle.Height;
        }
    }

    /// <summary>
    /// Calculate the rectangle
    /// </summary>
    private Rectangle CalcHighlightRectangle()
    {
        // The corners of the main render's pixel viewport go through Pixel2View into drawing
        // coordinates, then into canvas coordinates; the difference between the corners gives the
        // size, e.g. (40,30) and (120,90) give 80x60. Without a document or an extent, the
        // rectangle is empty at the origin.
        if (_vdDocument != null && _boundingBox != null)
        {
            var render = _vdDocument.ActiveLayOut.ActiveRender;
            var point1 = render.UpperLeft;
            var gpoint1 = render.Pixel2View(point1);
            var point2 = render.UpperLeft + new Size(render.Width, render.Height);
            var gpoint2 = render.Pixel2View(point2);

            var upperLeft = TransformCadCoordToToolViewCoord(gpoint1);
            var lowerRight = TransformCadCoordToToolViewCoord(gpoint2);
            return new Rectangle(upperLeft, new Size(lowerRight - new Size(upperLeft)));
        }
        return new Rectangle(0, 0, 0, 0);
    }

    private System.Windows.Size GetAspectCorrectedCanvasSize()
    {
        // Fitted size of the drawing in the canvas with its aspect ratio kept, where the limiting
        // side is filled. A 200x100 extent in a 300x300 canvas gives 300x150, and a 100x200 extent
        // gives 150x300; the computed side stays at least 1 because the inverse transform divides
        // by it.
        var width = Canvas.ActualWidth;
        var height = Canvas.ActualHeight;

        // If there is nothing to scale ... (Aspect ratio for drawing NaN)
        if (_boundingBox == null)
        {
            return new System.Windows.Size(width, height);
        }

        var drawingAspect = _boundingBox.Width / _boundingBox.Height;
        var cadControlAspect = width / height;

        if (drawingAspect > cadControlAspect)
        {
            height = Math.Max(1, width / drawingAspect);
        }
        else
        {
            width = Math.Max(1, height * drawingAspect);
        }

        return new System.Windows.Size(width, height);
    }

    /// <summary>
    /// Transforms VDraw coordinates to Tool view aperture coordinates.
    /// </summary>
    private System.Drawing.Point TransformCadCoordToToolViewCoord(VectorDraw.Geometry.gPoint pt)
    {
        if (_boundingBox == null)
        {
            throw new TalrovelException(
                DitaTextFactory.ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt());
        }

        // The offset from the extent midpoint, as a fraction of the extent size, is scaled to the
        // fitted size and added to the canvas centre; y is subtracted because drawing y grows
        // upward. Example: with an extent of 200x100 centred at (0,0) and a 300x300 canvas, the
        // fitted size is 300x150, so point (50,25) gives fractions of 0.25, offsets of 75 and
        // 37.5, and canvas point (225,112) after truncation.
        var cadDims = GetAspectCorrectedCanvasSize();
        var drawingWidth = cadDims.Width;
        var drawingHeight = cadDims.Height;

        var cadCenter = _boundingBox.MidPoint;

        var pointOffsetToCenter = pt - cadCenter;
        var xRelativeOffset = pointOffsetToCenter.x / _boundingBox.Width;
        var yRelativeOffset = pointOffsetToCenter.y / _boundingBox.Height;

        var xOffset = xRelativeOffset * drawingWidth;
        var yOffset = yRelativeOffset * drawingHeight;

        return new System.Drawing.Point(
            (int) (Canvas.ActualWidth * 0.5 + xOffset),
            (int) (Canvas.ActualHeight * 0.5 - yOffset));
    }

    private VectorDraw.Geometry.gPoint TransformToolViewCoordToCadCoord(Point position)
    {
        if (_boundingBox == null)
        {
            throw new TalrovelException(
                DitaTextFactory.ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt());
        }

        var cadDims = GetAspectCorrectedCanvasSize();
        var drawingWidth = cadDims.Width;
        var drawingHeight = cadDims.Height;

        // The base is the truncated canvas centre, taken through the forward transform so that
        // both directions share one origin.
        var cadCenter = _boundingBox.MidPoint;

        // Cad Center in Tool View coords to simulate same base line.
        var targetBase = TransformCadCoordToToolViewCoord(cadCenter);

        // Point (target) position relative to canvas center.
        var refBaseX = position.X - targetBase.X;
        var refBaseY = position.Y - targetBase.Y;

        // Point (target) relative position.
        var xRelativeOffset = refBaseX / drawingWidth;
        // Negated to undo the y flip. Reversing the example above, (225,112) against base
        // (150,150) gives offsets of 75 and -38, hence drawing point (50, about 25.3); the
        // truncation causes the drift.
        var yRelativeOffset = -refBaseY / drawingHeight;

        // Point (target) offset.
        var xRelativeValue = cadCenter.x + _boundingBox.Width * xRelativeOffset;
        var yRelativeValue = cadCenter.y + _boundingBox.Height * yRelativeOffset;

        return new VectorDraw.Geometry.gPoint(xRelativeValue, yRelativeValue);
    }

    private void Canvas_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
    {
        // Dragging with the left button keeps recentring the main view on the pointer.
        if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
        {
            UpdateCadDocumentCenter(e.GetPosition(Canvas));
        }
    }

    private void UpdateCadDocumentCenter(Point position)
    {
        if (_vdDocument == null || _boundingBox == null)
        {
            return;
        }

        // Recentres the main view on the drawing point under the pointer and redraws it; the
        // overview bitmap is not re-rendered, and only the rectangle is scheduled.
        var position1 = TransformToolViewCoordToCadCoord(position);
        _vdDocument.ActiveLayOut.ViewCenter = position1;
        _vdDocument.Redraw(false);
        TriggerRectangleUpdate();
    }

    private void Canvas_OnMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        UpdateCadDocumentCenter(e.GetPosition(Canvas));
    }

    private void Canvas_OnMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
    {
        // Zoom comes first, so one wheel step scales the main view and then centres it on the
        // pointer.
        ZoomCadDocument(e.Delta);
        UpdateCadDocumentCenter(e.GetPosition(Canvas));
    }

    private void ZoomCadDocument(int delta)
    {
        if (_vdDocument == null)
        {
            return;
        }

        vdLayout layout = _vdDocument.ActiveLayOut;
        // Each wheel event scales ViewSize by 1.5 whatever the size of the delta: 100 becomes 150
        // when zooming out or about 66.7 when zooming in, and a zero delta changes nothing.
        if (delta < 0) // Zoom out
        {
            layout.ViewSize *= 1.5;
        }

        if (delta > 0) // Zoom in
        {
            layout.ViewSize /= 1.5;
        }
    }
    #endregion Methods
}

/*
 * Hosts a VectorDraw document inside a WPF UserControl and shows it by rendering the active layout
 * into a GDI+ bitmap, copying that into a BitmapSource and painting it as the canvas background.
 * Every Redraw call only enables a DispatcherTimer, and the tick disables it and renders, so
 * several redraw requests made before the tick produce one render. Mouse handlers on the canvas
 * share the drag state set in MouseDown: pan, Alt-drag trackball rotation, click or rubber-band
 * selection with highlighting, and wheel zoom about the cursor. The Drawing dependency property
 * loads a drawing from a stream, and document event handlers route extra file formats to
 * conversion libraries. Canvas, document, window and timer handlers are attached in Loaded and
 * detached in Unloaded and Dispose, so input and redraws only flow while the control is loaded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using VectorDraw;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Privileges;
using System.Security.Cryptography;
using vdxFcnv;
using vdDXF;
using OpenVDF;
using System.Drawing;
using Matrix = VectorDraw.Geometry.Matrix;
using Vector = VectorDraw.Geometry.Vector;
using Rectangle = System.Windows.Shapes.Rectangle;
using vdfReader = VectorDraw.Professional.Serialize.vdfReader;

namespace vdrawWpfControlLibrary
{
    public partial class vdrawControl : UserControl, IDisposable
    {
        /// <summary>
        /// Process-wide stack of override cursors. Use pushes a cursor and returns the single
        /// instance, so a using block pops it again on Dispose; nested blocks restore in last-in,
        /// first-out order. Dispose releases nothing, so the instance stays reusable.
        /// </summary>
        public class CursorStack : IDisposable
        {
            protected static CursorStack instance;
            public static CursorStack Instance
            {
                get
                {
                    // Created lazily on first access and then shared by every caller.
                    return instance ?? (instance = new CursorStack());
                }
            }
            public static CursorStack Use(Cursor cursor)
            {
                Instance.UseCursor(cursor);
                return Instance;
            }

            protected CursorStack() { }

            protected Stack<Cursor> stack = new Stack<Cursor>();

            public void UseCursor(Cursor cursor)
            {
                stack.Push(cursor);
                // The override is only reassigned when it differs from the current one, so nested
                // uses of the same cursor change nothing visible.
                if (Mouse.OverrideCursor != cursor)
                    Mouse.OverrideCursor = cursor;
            }

            public void Dispose()
            {
                // The guard makes an extra Dispose on an empty stack a no-op instead of throwing.
                if (stack.Count > 0)
                    stack.Pop();

                // After the pop, the new top becomes the override; when the stack is empty this is
                // null, which removes the override so element cursors apply again.
                var c = stack.Count > 0 ? stack.Peek() : null;
                if (Mouse.OverrideCursor != c)
                    Mouse.OverrideCursor = c;
            }
        }
        /// <summary>
        /// Drag mode chosen in MouseDown, read by MouseMove and reset to None on MouseUp and
        /// MouseLeave.
        /// </summary>
        private enum ActiveCommand
        {
            None = 0,
            Pan = 1,
            DynRotate = 2,
            Select = 3
        }
        /// <summary>
        /// Which pressed button MouseDown treats as the pan or rotate button; the choice is
        /// compared against the button states in the event.
        /// </summary>
        public enum PanMouseButtonsEnum
        {
            Left = 0,
            Middle = 1,
            Right = 2,
            XButton1 = 3,
            XButton2 = 4
        }
        public enum vdSelectionModeEnum
        {
            //
            // Summary:
            //     Default mode, user can select many entities(with using only left mouse button).
            Default = 0,
            //
            // Summary:
            //     User can select only one entity.
            SelectOnlyOneEntity = 1,
            //
            // Summary:
            //     User can select only one entity dimension or text.
            SelectOnlyOneDimensionOrText = 2,
            //
            // Summary:
            //     None .No select for user.
            None = 3
        }
        /// <summary>
        /// Selects the loader in DrawingChanged: VDML and VDCL both go to LoadFromMemory, with
        /// false and true as its second argument, and DXF goes to vdDXFopen.
        /// </summary>
        public enum DrawingStreamTypeEnum
        {
            VDML = 0,
            VDCL = 1,
            DXF = 2
        }
        /// <summary>
        /// Cursor shown over the control and also pushed on CursorStack while rendering, picking
        /// and handling mouse moves.
        /// </summary>
        private Cursor mvdCursor = Cursors.Cross;
        private bool mOpenDrawingWhenDrop = true;
        private bool mShowAxis = true;
        private vdSelectionModeEnum mSelectionMode = vdSelectionModeEnum.Default;
        private vdrawControl.PanMouseButtonsEnum mPanMouseButton = vdrawControl.PanMouseButtonsEnum.Left;

        /// <summary>
        /// Host window, captured in Loaded so Escape can clear the selection from the window's
        /// KeyDown.
        /// </summary>
        private Window window = null;
        /// <summary>
        /// Brush that receives each rendered frame and is set as the canvas background; the
        /// constructor replaces this initial instance.
        /// </summary>
        private ImageBrush ib = new ImageBrush();
        private License license = null;
        /// <summary>
        /// Reusable render target sized to the canvas by EnsureBitmap; it is null while the canvas
        /// has zero width or height, and then nothing is rendered.
        /// </summary>
        private Bitmap bmp = null;
        private ActiveCommand mActiveCommand = ActiveCommand.None;
        /// <summary>
        /// Mouse-down position in canvas pixels; it is the pan origin, the rotation start point and
        /// the fixed corner of the rubber band.
        /// </summary>
        private System.Windows.Point Pan_Point;
        /// <summary>
        /// View center at mouse down; pan adds the total drag offset to this value on each move
        /// instead of adding small steps to the current center.
        /// </summary>
        private gPoint Pan_ViewCenter;
        /// <summary>
        /// Trackball vector, view matrix and pivot captured when an Alt-drag starts; every rotate
        /// move rebuilds the matrix from this snapshot.
        /// </summary>
        private Vector DynRotate_vDown;
        private Matrix DynRotate_curmat;
        private gPoint DynRotate_org;
        /// <summary>
        /// Rubber-band rectangle, added to the canvas children for a selection drag and removed on
        /// mouse up or leave.
        /// </summary>
        private Rectangle mSelectRect;
        private vdSelection mSelection;
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();
        private vdDocumentComponent vddocComponent = new vdDocumentComponent();
        /// <summary>
        /// Set by MouseMove from the drag direction and used by MouseUp when the rubber band is
        /// resolved.
        /// </summary>
        private RenderSelect.SelectingMode mSelectingMode = RenderSelect.SelectingMode.Crossing;

        /// <summary>
        /// Setting this property, directly or through a binding, runs DrawingChanged, which loads
        /// the stream into the document.
        /// </summary>
        public IDrawing Drawing
        {
            get { return (IDrawing)GetValue(DrawingProperty); }
            set { SetValue(DrawingProperty, value); }
        }

        public static readonly DependencyProperty DrawingProperty =
            DependencyProperty.Register("Drawing", typeof(IDrawing), typeof(vdrawControl), new UIPropertyMetadata(DrawingChanged));

        /// <summary>
        /// Ignores senders that are not this control and values without a stream. Seekable streams
        /// are rewound first, so a stream that was already read still loads from its start. An
        /// unknown DrawingType leaves success false, and the control redraws only after a
        /// successful load.
        /// </summary>
        private static void DrawingChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            var ctrl = sender as vdrawControl;
            if (ctrl == null)
                return;

            var bufferType = e.NewValue as IDrawing;
            if (bufferType == null || bufferType.ModelData == null)
                return;

            if (bufferType.ModelData.CanSeek)
                bufferType.ModelData.Seek(0, System.IO.SeekOrigin.Begin);

            bool success = false;

            switch(bufferType.DrawingType)
            {
                case DrawingStreamTypeEnum.VDML:
                    success = ctrl.document.LoadFromMemory(bufferType.ModelData, false);
                    break;
                case DrawingStreamTypeEnum.VDCL:
                    success = ctrl.document.LoadFromMemory(bufferType.ModelData, true);
                    break;
                case DrawingStreamTypeEnum.DXF:
                    success = vdDXF.vdDXFopen.LoadFromStream(ctrl.document, bufferType.ModelData);
                    break;
            }
            if (success)
                ctrl.Redraw();
        }

        /// <summary>
        /// Returns null after Dispose, because Dispose sets the component to null.
        /// </summary>
        public vdDocument document { get { return vddocComponent != null ? vddocComponent.Document : null; }}

        /// <summary>
        /// The setter also applies the cursor to the control at once, not only to later CursorStack
        /// uses.
        /// </summary>
        public Cursor vdCursor
        {
            get { return mvdCursor; }
            set
            {
                mvdCursor = value;
                this.Cursor = mvdCursor;
            }
        }

        public bool OpenDrawingWhenDrop
        {
            get { return mOpenDrawingWhenDrop; }
            set { mOpenDrawingWhenDrop = value; }
        }

        /// <summary>
        /// Read by document_OnDrawAfter during every render, so a change shows on the next redraw.
        /// </summary>
        public bool ShowAxis
        {
            get { return mShowAxis; }
            set { mShowAxis = value; }
        }
        public vdSelectionModeEnum SelectionMode
        {
            get { return mSelectionMode; }
            set { mSelectionMode = value;}
        }

        public vdrawControl.PanMouseButtonsEnum PanMouseButton
        {
            get { return mPanMouseButton; }
            set { mPanMouseButton = value; }
        }

        /// <summary>
        /// Does not render now: enabling the timer schedules one tick, and calls made before that
        /// tick add no further renders.
        /// </summary>
        public void Redraw()
        {
            dispatcherTimer.IsEnabled = true;
        }

        /// <summary>
        /// A null filename hands over to vdCommandAction.OpenEx and this path always returns true;
        /// otherwise the result of document.Open is returned. While the control is loaded, the
        /// screen refresh after opening comes from document_OnAfterOpenDocument.
        /// </summary>
        public bool Open(string Filename)
        {
            if (Filename == null)
            {
                vdCommandAction.OpenEx(document);
                return true;
            }
            return document.Open(Filename);
        }

        public void New()
        {
            document.New();
        }

        public void ZoomExtends()
        {
            document.ZoomExtents();
            Redraw();
        }

        /// <summary>
        /// Coordinates are canvas pixels, and the pick tolerance is the document's PickSize. An
        /// empty active layout returns null at once, before any cursor change.
        /// </summary>
        public vdFigure GetEntityFromPoint(int x, int y)
        {
            if (document.ActiveLayOut.Entities.Count < 1)
                return null;

            using (var cur = CursorStack.Use(mvdCursor))
            {
                return document.ActiveLayOut.GetEntityFromPoint(new System.Drawing.Point(x, y), document.GlobalRenderProperties.PickSize, false);
            }
        }

        /// <summary>
        /// The license is validated before InitializeComponent. All canvas, document and timer
        /// handlers are attached later, in Loaded, so an unloaded control does not react.
        /// </summary>
        public vdrawControl()
        {
            license = LicManager.Validate(typeof(vdrawControl), this, Assembly.GetCallingAssembly()) as License;

            InitializeComponent();

            ib = new ImageBrush();
            mSelection = new vdSelection();

            mCanvas.AllowDrop = true;
            mCanvas.Focusable = true;
            this.AllowDrop = true;
            this.Cursor = mvdCursor;
            this.Focusable = true;

            // One hundred ticks, which is ten microseconds, so an enabled timer fires on the next
            // dispatcher pass and renders almost immediately.
            dispatcherTimer.Interval = new TimeSpan(100);

            this.Loaded += new RoutedEventHandler(vdrawControl_Loaded);
            this.Unloaded += new RoutedEventHandler(vdrawControl_Unloaded);
         }

        /// <summary>
        /// Mirrors Loaded handler for handler, so a control that is unloaded and loaded again holds
        /// only one subscription per event. The document and bitmap are kept.
        /// </summary>
        void vdrawControl_Unloaded(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Tick -= dispatcherTimer_Tick;
            dispatcherTimer.Stop();

            mCanvas.MouseMove -= vdraw_MouseMove;
            mCanvas.MouseDown -= vdraw_MouseDown;
            mCanvas.MouseUp -= vdraw_MouseUp;
            mCanvas.MouseLeave -= vdraw_MouseLeave;
            mCanvas.MouseWheel -= vdraw_MouseWheel;
            mCanvas.Drop -= cImage_Drop;

            if (document != null)
            {
                document.OnAfterNewDocument -= document_OnAfterNewDocument;
                document.OnAfterOpenDocument -= document_OnAfterOpenDocument;
                document.OnIsValidOpenFormat -= document_OnIsValidOpenFormat;
                document.OnGetOpenFileFilterFormat -= document_OnGetOpenFileFilterFormat;
                document.OnGetSaveFileFilterFormat -= document_OnGetSaveFileFilterFormat;
                document.OnLoadUnknownFileName -= document_OnLoadUnknownFileName;
            }

            if (window != null)
                window.KeyDown -= window_KeyDown;
            window = null;
        }

        /// <summary>
        /// Window.GetWindow returns null when the canvas has no host Window, and then Escape does
        /// not clear the selection.
        /// </summary>
        void vdrawControl_Loaded(object sender, RoutedEventArgs e)
        {
            mCanvas.MouseMove += new MouseEventHandler(vdraw_MouseMove);
            mCanvas.MouseDown += new MouseButtonEventHandler(vdraw_MouseDown);
            mCanvas.MouseUp += new MouseButtonEventHandler(vdraw_MouseUp);
            mCanvas.MouseLeave += new MouseEventHandler(vdraw_MouseLeave);
            mCanvas.MouseWheel += new MouseWheelEventHandler(vdraw_MouseWheel);
            mCanvas.Drop += cImage_Drop;

            document.OnAfterNewDocument += document_OnAfterNewDocument;
            document.OnAfterOpenDocument += document_OnAfterOpenDocument;
            document.OnIsValidOpenFormat += document_OnIsValidOpenFormat;
            document.OnGetOpenFileFilterFormat += document_OnGetOpenFileFilterFormat;
            document.OnGetSaveFileFilterFormat += document_OnGetSaveFileFilterFormat;
            document.OnLoadUnknownFileName += document_OnLoadUnknownFileName;
            dispatcherTimer.Tick += dispatcherTimer_Tick;

            // Enabling and starting the timer here causes the first render right after load.
            dispatcherTimer.IsEnabled = true;
            dispatcherTimer.Start();

            window = Window.GetWindow(mCanvas);
            if (window != null)
                window.KeyDown += window_KeyDown;
        }


        #region IDisposable Members

        /// <summary>
        /// Lifecycle handlers are removed first so that no later Loaded can subscribe again. Then
        /// the timer stops, the selection and displayed image are released, and all handlers are
        /// detached. Disposing the component makes document return null, and the bitmap and license
        /// are released last.
        /// </summary>
        public void Dispose()
        {
            Loaded -= new RoutedEventHandler(vdrawControl_Loaded);
            Unloaded -= vdrawControl_Unloaded;

            if (window != null)
                window.KeyDown -= window_KeyDown;
            window = null;

            dispatcherTimer.Tick -= dispatcherTimer_Tick;
            if (dispatcherTimer.IsEnabled)
                dispatcherTimer.Stop();

            if (mSelection != null)
                mSelection.RemoveAll();
            mSelection = null;

            if (mCanvas != null)
            {
                mCanvas.Background = null;
                ib.ImageSource = null;

                mCanvas.MouseMove -= new MouseEventHandler(vdraw_MouseMove);
                mCanvas.MouseDown -= new MouseButtonEventHandler(vdraw_MouseDown);
                mCanvas.MouseUp -= vdraw_MouseUp;
                mCanvas.MouseLeave -= vdraw_MouseLeave;
                mCanvas.MouseWheel -= vdraw_MouseWheel;
                mCanvas.Drop -= cImage_Drop;

            }

            if (document != null)
            {
                document.OnAfterNewDocument -= document_OnAfterNewDocument;
                document.OnAfterOpenDocument -= document_OnAfterOpenDocument;
                document.OnIsValidOpenFormat -= document_OnIsValidOpenFormat;
                document.OnGetOpenFileFilterFormat -= document_OnGetOpenFileFilterFormat;
                document.OnGetSaveFileFilterFormat -= document_OnGetSaveFileFilterFormat;
                document.OnLoadUnknownFileName -= document_OnLoadUnknownFileName;
                vddocComponent.Dispose();
                vddocComponent = null;
            }
            if (bmp != null)
                bmp.Dispose();
            bmp = null;

            if (license != null)
            {
                license.Dispose();
                license = null;
            }
        }

        #endregion

        /// <summary>
        /// The timer is disabled before rendering, which makes each tick a single shot; a Redraw
        /// raised during the render enables it again for one more pass.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            dispatcherTimer.IsEnabled = false;
            UpdateImageSource();
        }

        void document_OnAfterOpenDocument(object sender)
        {
            Redraw();
        }

        void document_OnAfterNewDocument(object sender)
        {
            Redraw();
        }

        /// <summary>
        /// A zero canvas width or height releases the bitmap and leaves bmp null, so
        /// UpdateImageSource skips rendering. Otherwise a new bitmap is created only when the
        /// truncated integer size differs. Example: a canvas of 800.6 by 600 gives an 800x600
        /// bitmap, and a later 800.9 width keeps it.
        /// </summary>
        private void EnsureBitmap()
        {
            if (mCanvas.Width == 0 || mCanvas.Height == 0)
            {
                if (bmp != null)
                    bmp.Dispose();
                bmp = null;
                return;
            }

            if (bmp == null || bmp.Width != (int)mCanvas.Width || bmp.Height != (int)mCanvas.Height)
            {
                if (bmp != null)
                    bmp.Dispose();
                bmp = new System.Drawing.Bitmap((int)mCanvas.Width, (int)mCanvas.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
        }

        /// <summary>
        /// Does the timer tick's work: it sizes the bitmap, renders the active layout into it and
        /// puts the pixels on the canvas through the shared ImageBrush. CursorStack shows mvdCursor
        /// for the whole call.
        /// </summary>
        public void UpdateImageSource()
        {
            using (var cur = CursorStack.Use(mvdCursor))
            {
                #region ISSUE_CODE: Create a new bitmap if the canvas size changed.

                EnsureBitmap();

                #endregion


                #region ISSUE_CODE: Convert it to Windows Media Format to draw on our displayimage ImageBrush instance, using RenderToBitmap Method.

                if (bmp != null)
                {
                    // The control shows the wait cursor while rendering, and the cursor it had
                    // before is restored at the end.
                    var oldcursor = this.Cursor;
                    this.Cursor = Cursors.Wait;
                    #region ISSUE_CODE: ActiveLayOut is your currently active vdLayout instance. Use whenever a quick VectorDraw API access required.
                    #region ISSUE_CODE: Use the control's solid background color as the vdLayout background.

                    vdLayout ll = document.ActiveLayOut;
                    // Only a SolidColorBrush background is copied, alpha included; gradient or
                    // image backgrounds leave the layout color unchanged.
                    if (this.Background != null && this.Background is SolidColorBrush)
                    {
                        var clr = ((SolidColorBrush)this.Background).Color;
                        ll.BkColorEx = System.Drawing.Color.FromArgb(clr.A, clr.R, clr.G, clr.B);
                    }
                    #endregion

                    // The axis handler is attached only for this RenderToBitmap call, so the axis
                    // is drawn into the control's frames and not into other renders of the
                    // document. Removing it with a new delegate works because delegates to the
                    // same method and target compare equal.
                    document.OnDrawAfter += new vdDocument.DrawAfterEventHandler(document_OnDrawAfter);

                    int t0 = Environment.TickCount;
                    #region ISSUE_CODE: Render active drawing into given bitmap.

                    ll.RenderToBitmap(bmp);
                    int t1 = Environment.TickCount;

                    #endregion

                    document.OnDrawAfter -= new vdDocument.DrawAfterEventHandler(document_OnDrawAfter);

                    #region ISSUE_CODE: Lock bitmap's bits and create a BitmapSource in PixelFormats.Pbgra32 from them, using bmp's width and height.

                    // The bits are locked with BitmapWrapper.DefaultPixelFormat, and the
                    // BitmapSource declares Pbgra32 with the same stride, so the buffer size is
                    // height times stride.
                    var bitmapData = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, BitmapWrapper.DefaultPixelFormat);
                    var bs = BitmapSource.Create(bmp.Width, bmp.Height, 96d, 96d, PixelFormats.Pbgra32, null, bitmapData.Scan0, bitmapData.Height * bitmapData.Stride, bitmapData.Stride);
                    #endregion
                    #region ISSUE_CODE: Unlock here bitmap's bits because with this memory address BitmapSource instance created. From now no need to reach bitmap's bits. Instead access Bitmap source.

                    bmp.UnlockBits(bitmapData);
                    #endregion
                    #region ISSUE_CODE: Set our displayImage's ImageSource with current BitmapSource (image)

                    ib.ImageSource = bs;
                    #endregion
                    #region ISSUE_CODE: done. get the control's back drawing back

                    mCanvas.Background = ib;
                    this.Cursor = oldcursor;

                    #endregion

                    #endregion
                }

                #endregion
            }
        }
        /// <summary>
        /// With ShowAxis false, nothing is added. Otherwise the CCS axis is drawn into the same
        /// render that is filling the bitmap, with the three colors passed in the order red, green,
        /// blue.
        /// </summary>
        void document_OnDrawAfter(object sender, vdRender render)
        {
            if (!mShowAxis)
                return;

            vdDocument doc = sender as vdDocument;

            doc.ActiveLayOut.DrawCCSAxis(render, true, true, true, true, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue);
        }

        /// <summary>
        /// Each layout render sets the canvas to the control's actual size and requests a redraw,
        /// so after a resize the next tick makes EnsureBitmap allocate a bitmap of the new size.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            mCanvas.Margin = new Thickness(0);
            mCanvas.Width = this.ActualWidth;
            mCanvas.Height = this.ActualHeight;

            Redraw();


        }

        /// <summary>
        /// Maps a pixel onto a virtual trackball. The point is taken relative to the render's
        /// upper-left corner and scaled to -1..1 about the center on each axis. Inside the unit
        /// circle it is lifted onto the unit sphere with z = sqrt(1 - p); outside, it is pulled
        /// onto the circle's edge with z = 0. The x component is negated. Example: 200x200 render,
        /// point (150,100) gives r 0.5, s 0, p 0.25 and the vector (-0.5, 0, 0.866).
        /// </summary>
        private Vector ScreenToVector(int sx, int sy, vdRender Render)
        {
            int w = Render.Width;
            int h = Render.Height;
            Math.Min(w, h);

            sx -= Render.UpperLeft.X;
            sy -= Render.UpperLeft.Y;

            double _r = (sx - (w / 2.0)) / (w / 2.0);
            double _s = (sy - (h / 2.0)) / (h / 2.0);

            double _t = 0.0;

            double _p = _r * _r + _s * _s;
            // Example of the outside case: corner (200,200) gives r = s = 1 and p = 2, so both are
            // divided by about 1.414, giving (-0.707, 0.707, 0).
            if (_p > 1)
            {
                double _n = Math.Sqrt(_p);
                _r /= _n;
                _s /= _n;
                _t = 0.0;
            }
            else
                _t = Math.Sqrt(1 - _p);

            _r = -_r;

            return new Vector(_r, _s, _t);
        }

        /// <summary>
        /// Zooms the view under the cursor: the active viewport if there is one, else the layout.
        /// In a split layout the viewport found under the cursor takes precedence. The render's
        /// perspective mode selects one of two zoom methods, and a redraw is requested at the end.
        /// </summary>
        void vdraw_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            System.Windows.Point p = e.GetPosition(mCanvas);
            System.Drawing.Point pp = new System.Drawing.Point((int)p.X, (int)p.Y);

            IvdRenderingView renVp = null;
            if (document.ActiveLayOut.ActiveViewPort == null )
                renVp = document.ActiveLayOut;
            else
                renVp = document.ActiveLayOut.ActiveViewPort;

            if (document.ActiveLayOut is vdLayoutSplit)
            {
                var vprt = document.ActiveLayOut.GetViewportFromPoint(pp);
                if (vprt != null)
                    renVp = vprt;
            }

            // Perspective zoom moves the camera along its view axis. First the view is shifted so
            // the cursor's point lies on the center, then it moves by sc, and then the cursor's
            // point is projected again and shifted back, so the same spot stays under the cursor.
            if (renVp.Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                var fn = renVp.Render.GetNearFarHeight();
                var fnz = fn.x - fn.y;
                // A near-far difference of about zero is replaced by 1, so the minimum step below
                // never becomes zero.
                if (Globals.AreEqual(fnz, 0, Globals.Default3DMatrixEquality))
                    fnz = 1;

                var pm = renVp.Render.GetProjectionMatrix();

                gPoint pt3 = null;
                // Depth of the 3D point under the cursor; when no point is found, depth 1 is used
                // for both the cursor and center points.
                double pt3pz = 1;
                var ptmp2d = new System.Drawing.Point(pp.X, pp.Y);
                pt3 = renVp.Render.GetPixel3dProjection(ptmp2d);
                if (pt3 != null)
                    pt3pz = renVp.Render.ProjectTransform(pt3, renVp.Render.CurrentMatrix, pm).z;
                var pttt = new gPoint(ptmp2d.X, ptmp2d.Y, pt3pz);
                var ptct = new gPoint(renVp.Render.UpperLeft.X + renVp.Render.Width * 0.5, renVp.Render.UpperLeft.Y + renVp.Render.Height * 0.5, pt3pz);
                var uppt = renVp.Render.UnProjectTransform(pttt, null, pm);
                var ucpt = renVp.Render.UnProjectTransform(ptct, null, pm);
                var uzpt = renVp.Render.UnProjectTransform(new gPoint(0, 0, 0), null, pm);

                // Step is the sign of the wheel delta times (MouseWheelZoomScale - 1) times the
                // distance to the cursor's point. That distance is at least 5% of the near-far
                // difference, so zooming does not stall close to a surface. Example: scale 1.2,
                // distance 50 gives a step of 10; distance 0.1 with difference 100 is raised to 5,
                // giving a step of 1.
                var sc = (e.Delta < 0 ? -1 : 1) * (document.MouseWheelZoomScale - 1);
                var disz = (uzpt.z - uppt.z);
                if (disz < fnz * 0.05)
                    disz = fnz * 0.05;
                sc = sc * disz;


                var pdpdif = ucpt - uppt;
                var dx = pdpdif.x;
                var dy = pdpdif.y;

                var m = new Matrix(renVp.Render.CurrentMatrix);
                m.TranslateMatrix(dx, dy, 0);

                m.TranslateMatrix(0, 0, sc);

                renVp.Render.CurrentMatrix = m;

                // The projection is computed again with the moved matrix, so the correction offset
                // uses the new camera position.
                pm = renVp.Render.GetProjectionMatrix();
                pt3pz = 1;
                ptmp2d = new System.Drawing.Point(pp.X, pp.Y);
                if (pt3 != null)
                    pt3pz = renVp.Render.ProjectTransform(pt3, m, pm).z;
                pttt = new gPoint(ptmp2d.X, ptmp2d.Y, pt3pz);
                ptct = new gPoint(renVp.Render.UpperLeft.X + renVp.Render.Width * 0.5, renVp.Render.UpperLeft.Y + renVp.Render.Height * 0.5, pt3pz);
                uppt = renVp.Render.UnProjectTransform(pttt, null, pm);
                var moveztoCC = renVp.Render.UnProjectTransform(ptct, null, pm) - uppt;

                dx = moveztoCC.x;
                dy = moveztoCC.y;
                m.TranslateMatrix(-dx, -dy, 0);


                renVp.World2ViewMatrix = m;
            }
            else
            {
                // Orthographic zoom: vPos is the view point under the cursor before zooming. Wheel
                // down multiplies ViewSize by the scale and wheel up divides it; for example,
                // scale 1.5 turns 100 into 150 or about 66.7. With the center briefly at the
                // origin, Pixel2View gives the cursor's offset at the new size, and subtracting it
                // from vPos keeps that point under the cursor.
                var vPos = renVp.Render.Pixel2View(pp);
                renVp.ViewSize *= e.Delta < 0 ? document.MouseWheelZoomScale : 1 / document.MouseWheelZoomScale;
                renVp.ViewCenter = new gPoint(0, 0, 0);
                renVp.ViewCenter = renVp.Render.Pixel2View(pp);
                renVp.ViewCenter = new gPoint(vPos.x - renVp.ViewCenter.x, vPos.y - renVp.ViewCenter.y);
            }

            Redraw();
        }

        /// <summary>
        /// Leaving the canvas cancels any drag and removes the rubber band without selecting
        /// anything.
        /// </summary>
        void vdraw_MouseLeave(object sender, MouseEventArgs e)
        {
            mActiveCommand = ActiveCommand.None;
            mCanvas.Children.Remove(mSelectRect);
        }

        /// <summary>
        /// Each selected figure is un-highlighted before the collection is emptied. An empty
        /// selection returns without a redraw. Callers pass false when they request their own
        /// Redraw afterwards.
        /// </summary>
        private void ClearSelection(bool redraw)
        {
            if (mSelection.Count < 1)
                return;

            foreach (vdFigure fig in mSelection)
               fig.HighLight = false;
       
            mSelection.RemoveAll();
            if (redraw)
                Redraw();
        }

        /// <summary>
        /// A rubber band is resolved only in Select mode and only when it has both a nonzero width
        /// and a nonzero height, so a click without a drag keeps the current selection. A resolved
        /// band replaces the previous selection. Its canvas-pixel corners are turned into view
        /// coordinates with Pixel2ViewMatrix before the selection runs. The mode is reset and the
        /// rectangle is removed in every case.
        /// </summary>
        void vdraw_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (mActiveCommand == ActiveCommand.Select && mSelectRect != null && !Globals.AreEqualLength(mSelectRect.Width, 0) && !Globals.AreEqualLength(mSelectRect.Height, 0))
            {
                ClearSelection(false);
                var RectAsGrip = new Box(
                    new gPoint(Canvas.GetLeft(mSelectRect), Canvas.GetTop(mSelectRect)),
                    new gPoint(Canvas.GetLeft(mSelectRect) + mSelectRect.Width, Canvas.GetTop(mSelectRect) + mSelectRect.Height));
                gPoints selectionPoints = new gPoints();
                selectionPoints.AddRange(RectAsGrip);
                  document.Pixel2ViewMatrix.Transform(selectionPoints);
            
                // Events are frozen and the document is registered with the selection before
                // Select runs against it.
                mSelection.FreezeEvents = true;
                mSelection.SetUnRegisterDocument(document);

                mSelection.Select(mSelectingMode, selectionPoints);

                if (mSelection != null && mSelection.Count > 0)
                {
                    foreach (vdFigure fig in mSelection)
                        fig.HighLight = true;
                    Redraw();
                }
            }
            mActiveCommand = ActiveCommand.None;
            mCanvas.Children.Remove(mSelectRect);
        }

        /// <summary>
        /// The position and view center are recorded for every button press. A press of the
        /// configured pan button starts rotation when Alt is held and pan otherwise. Only presses
        /// that do not match go on to picking, so when the pan button is Left, left clicks never
        /// select.
        /// </summary>
        void vdraw_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Pan_Point = e.GetPosition(mCanvas);
            Pan_ViewCenter = new gPoint(document.ViewCenter);

            bool execCondition = false;
            if (e.LeftButton == MouseButtonState.Pressed && PanMouseButton == PanMouseButtonsEnum.Left)
                execCondition = true;
            else if (e.RightButton == MouseButtonState.Pressed && PanMouseButton == PanMouseButtonsEnum.Right)
                execCondition = true;
            else if (e.MiddleButton == MouseButtonState.Pressed && PanMouseButton == PanMouseButtonsEnum.Middle)
                execCondition = true;
            else if (e.XButton1 == MouseButtonState.Pressed && PanMouseButton == PanMouseButtonsEnum.XButton1)
                execCondition = true;
            else if (e.XButton2 == MouseButtonState.Pressed && PanMouseButton == PanMouseButtonsEnum.XButton2)
                execCondition = true;

            if (execCondition)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
                {
                    DynRotate_vDown = ScreenToVector((int)Pan_Point.X, (int)Pan_Point.Y, document.ActiveRender);
                    DynRotate_curmat = new Matrix(document.ActiveRender.CurrentMatrix);

                    // Pivot is the view center with its z set to the middle depth of the drawing
                    // extents in view space, so the rotation turns about the middle of the
                    // drawing.
                    DynRotate_org = new gPoint(document.ActiveRender.ViewCenter);
                    var bx = new Box(document.ActiveRender.DrawingExtents);
                    bx.TransformBy(document.ActiveRender.CurrentMatrix);
                    DynRotate_org.z = bx.MidPoint.z;

                    mActiveCommand = ActiveCommand.DynRotate;
                }
                else
                    mActiveCommand = ActiveCommand.Pan;
            }
            else if (e.LeftButton == MouseButtonState.Pressed)
            {
                var fig = GetEntityFromPoint((int)Pan_Point.X, (int)Pan_Point.Y);

                if (fig != null)
                {
                    // Default mode adds to the existing selection; UniqueCheck keeps a figure from
                    // being added twice.
                    if (mSelectionMode == vdSelectionModeEnum.Default)
                    {
                        fig.HighLight = true;

                        mSelection.AddItem(fig, true, VectorDraw.Professional.vdCollections.vdSelection.AddItemCheck.UniqueCheck);
                        Redraw();
                    }
                    else if (mSelectionMode == vdSelectionModeEnum.SelectOnlyOneDimensionOrText)
                    {
                        // The selection is cleared first, so clicking an entity that is not a
                        // dimension, text or mtext leaves nothing selected.
                        ClearSelection(false);

                        if (fig is vdDimension || fig is vdText || fig is vdMText)
                        {
                            fig.HighLight = true;
                            mSelection.AddItem(fig, true, vdSelection.AddItemCheck.UniqueCheck);
                        }

                        Redraw();
                    }
                    else if (mSelectionMode == vdSelectionModeEnum.SelectOnlyOneEntity)
                    {
                        ClearSelection(false);

                        fig.HighLight = true;
                        mSelection.AddItem(fig, true, vdSelection.AddItemCheck.UniqueCheck);

                        Redraw();
                    }

                }
                else
                {
                    // A click on empty space starts a rubber band in Default mode and clears the
                    // selection in the single-entity modes; None mode does nothing.
                    if (mSelectionMode == vdSelectionModeEnum.Default)
                    {
                        mActiveCommand = ActiveCommand.Select;

                        mSelectRect = new Rectangle();
                        mCanvas.Children.Add(mSelectRect);
                    }
                    else if (mSelectionMode == vdSelectionModeEnum.SelectOnlyOneDimensionOrText)
                        ClearSelection(true);
                    else if (mSelectionMode == vdSelectionModeEnum.SelectOnlyOneEntity)
                        ClearSelection(true);
                }

            }
        }

        void vdraw_MouseMove(object sender, MouseEventArgs e)
        {
            using (var cur = CursorStack.Use(mvdCursor))
            {
                var actpt = e.GetPosition(mCanvas);
                if (mActiveCommand == ActiveCommand.Pan)
                {
                    // The pixel drag is turned into drawing units with PixelSize. X is negated and
                    // y is kept because screen y grows downward. Example: a drag 10 px right and 5
                    // px down with PixelSize 0.5 adds (-5, 2.5) to the starting center.
                    var newValue = new gPoint(-(actpt.X - Pan_Point.X), +(actpt.Y - Pan_Point.Y));
                    document.ViewCenter = Pan_ViewCenter + newValue * document.ActiveRender.PixelSize;
                    Redraw();
                }

                else if (mActiveCommand == ActiveCommand.DynRotate)
                {
                    Vector vUp;
                    vUp = ScreenToVector((int)actpt.X, (int)actpt.Y, document.ActiveRender);
                    // The quaternion between the start and current trackball vectors yields X, Y
                    // and Z angles. Each move builds the matrix from the snapshot, moves the pivot
                    // to the origin, rotates Z, then Y and X negated, and moves back, so rotations
                    // do not pile up across moves.
                    Quaternion qua = new Quaternion(DynRotate_vDown, vUp);

                    var rots = (gPoint)qua.getRotations();
                    double dAngleX = rots.x;
                    double dAngleY = rots.y;
                    double dAngleZ = rots.z;

                    var mat = new Matrix();

                    mat.Multiply(DynRotate_curmat);

                    mat.TranslateMatrix(DynRotate_org * -1);
                    mat.RotateZMatrix(dAngleZ);
                    mat.RotateYMatrix(dAngleY * (-1));
                    mat.RotateXMatrix(dAngleX * (-1));
                    mat.TranslateMatrix(DynRotate_org);

                    document.ActiveRender.CurrentMatrix = mat;
                    Redraw();
                }

                else if (mActiveCommand == ActiveCommand.Select)
                {
                    var dx = actpt.X - Pan_Point.X;
                    var dy = actpt.Y - Pan_Point.Y;

                    // With no movement yet, the rectangle is left unchanged.
                    if (Globals.AreEqualLength(dx, 0) && Globals.AreEqualLength(dy, 0))
                        return;

                    // A drag to the left (dx <= 0) draws a green band and selects by Crossing; a
                    // drag to the right draws a blue band and selects by Windowing. Left and top
                    // are always the smaller coordinates. Example: start (100,100), current
                    // (60,130) gives dx -40 and dy 30, so left 60, top 100, size 40x30, Crossing.
                    if (dx <= 0 && dy <= 0)
                    {
                        this.mSelectRect.Stroke = new SolidColorBrush(Colors.Green);
                        mSelectRect.Fill = new SolidColorBrush(Colors.Green);
                        mSelectRect.Opacity = 0.3;

                        Canvas.SetLeft(mSelectRect, actpt.X);
                        Canvas.SetTop(mSelectRect, actpt.Y);
                        mSelectingMode = RenderSelect.SelectingMode.Crossing;

                    }
                    else if (dx >= 0 && dy <= 0)
                    {
                        this.mSelectRect.Stroke = new SolidColorBrush(Colors.Blue);
                        mSelectRect.Fill = new SolidColorBrush(Colors.Blue);
                        mSelectRect.Opacity = 0.3;

                        Canvas.SetLeft(mSelectRect, Pan_Point.X);
                        Canvas.SetTop(mSelectRect, actpt.Y);
                        mSelectingMode = RenderSelect.SelectingMode.Windowing;

                    }
                    else if (dx >= 0 && dy >= 0)
                    {
                        this.mSelectRect.Stroke = new SolidColorBrush(Colors.Blue);
                        mSelectRect.Fill = new SolidColorBrush(Colors.Blue);
                        mSelectRect.Opacity = 0.3;

                        Canvas.SetLeft(mSelectRect, Pan_Point.X);
                        Canvas.SetTop(mSelectRect, Pan_Point.Y);
                        mSelectingMode = RenderSelect.SelectingMode.Windowing;


                    }
                    else if (dx <= 0 && dy >= 0)
                    {
                        this.mSelectRect.Stroke = new SolidColorBrush(Colors.Green);
                        mSelectRect.Fill = new SolidColorBrush(Colors.Green);
                        mSelectRect.Opacity = 0.3;

                        Canvas.SetLeft(mSelectRect, actpt.X);
                        Canvas.SetTop(mSelectRect, Pan_Point.Y);
                        mSelectingMode = RenderSelect.SelectingMode.Crossing;

                    }

                    mSelectRect.Width = Math.Abs(dx);
                    mSelectRect.Height = Math.Abs(dy);
                }
            }
        }

        /// <summary>
        /// Handled on the host window, so Escape clears the selection even when the control lacks
        /// keyboard focus.
        /// </summary>
        void window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                ClearSelection(true);
        }

        /// <summary>
        /// Only the first dropped file is opened and any others are ignored; nothing happens when
        /// OpenDrawingWhenDrop is false.
        /// </summary>
        void cImage_Drop(object sender, DragEventArgs e)
        {
            if (!mOpenDrawingWhenDrop)
                return;

            DataObject data = new DataObject(e.Data);
            if (data == null)
                return;
            StringCollection files = data.GetFileDropList();
            if (files.Count <= 0)
                return;
            var fname = files[0];
            document.Open(fname);
        }
        /// <summary>
        /// Called by the document for files it does not load itself, and dispatches on the file
        /// extension, ignoring case. A .vdf name is handled by the first branch, so the later
        /// extension list is reached only by .vdi, .vdp, .wmf and .emf. On a read failure the
        /// document is reset with New and success stays false.
        /// </summary>
        void document_OnLoadUnknownFileName(object sender, string fileName, out bool success)
        {
            success = false;
            var doc = sender as vdDocument;

            if (fileName.EndsWith(".vdf",StringComparison.CurrentCultureIgnoreCase))
            {
                var fs = File.OpenRead(fileName);
                var rdr = new vdfReader(fs);
                success = false;
                if (OpenVDF.StreamReader.IsVdfValid(rdr))
                {
                    try{
                    success = OpenVDF.StreamReader.ReadDocument(rdr, doc);
                    }
                    catch(Exception ex)
                    {
                        // The stream is closed before returning from the failure path, because the
                        // Close call after the if statement is skipped.
                        fs.Close();
                        doc.New();
                        success = false;
                        return;
                    }
                }
                fs.Close();
            }
            //load from vector dwg conversion engine
            else if (fileName.EndsWith(".dwg", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".dxf", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".dgn", StringComparison.CurrentCultureIgnoreCase))
            {
                // Undo recording is disabled and actions are frozen during the conversion, and
                // EnsureDefaults then runs before both are popped again in reverse order.
                doc.UndoHistory.PushEnable(false);
                doc.FreezeActionsStack.Push(true);
                success = vdxFcnv.ConversionUtilities.OpenDwg(doc, fileName);
                doc.EnsureDefaults();
                doc.FreezeActionsStack.Pop();
                doc.UndoHistory.PopEnable();
            }
            //load from openvdf conversion engine
            else if (fileName.EndsWith(".vdf", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".vdi", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".vdp", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".wmf", StringComparison.CurrentCultureIgnoreCase) || fileName.EndsWith(".emf", StringComparison.CurrentCultureIgnoreCase))
            {
                // The file is converted into a memory stream and then read as VDF; a null stream
                // leaves success false.
                var memStream = OpenVDF.ConversionUtilities.OpenVdf_ConvertToStream(doc, fileName, null);

                if (memStream != null)
                {
                    var rdr = new vdfReader(memStream);
                    success = false;
                    try
                    {
                        if (OpenVDF.StreamReader.IsVdfValid(rdr))
                        {
                            success = OpenVDF.StreamReader.ReadDocument(rdr, doc);
                        }
                    }
                    catch (Exception ex)
                    {
                        doc.New();
                        success = false;
                    }
                    memStream.Close();
                }
            }
            //load from sketch up conversion engine
            else if (fileName.EndsWith(".skp", StringComparison.CurrentCultureIgnoreCase))
            {
                doc.UndoHistory.PushEnable(false);
                doc.FreezeActionsStack.Push(true);
                // The document is cleared before a SketchUp import, which runs under the same undo
                // and action freeze as the DWG branch.
                doc.ClearAll();
                success = vdxFcnv.ConversionUtilities.OpenSKP(doc, fileName);
                doc.EnsureDefaults();
                doc.FreezeActionsStack.Pop();
                doc.UndoHistory.PopEnable();
            }
        }

        /// <summary>
        /// Builds a file-dialog filter of description and pattern pairs joined by pipes, followed
        /// by an empty entry and a trailing string of names separated by question marks.
        /// </summary>
        void document_OnGetSaveFileFilterFormat(ref string saveFilter)
        {
            saveFilter = "";
            saveFilter += "VDML (*.vdml)|*.vdml|";
            saveFilter += "vdcl (*.vdcl)|*.vdcl|";
            saveFilter += "VDF (*.vdf)|*.vdf|";
            saveFilter += "VDI (*.vdi)|*.vdi|";
            saveFilter += "DXF 2004 (*.dxf)|*.dxf|";
            saveFilter += "DXF 2000 (*.dxf)|*.dxf|";
            saveFilter += "DXF 12 (*.dxf)|*.dxf|";
            saveFilter += "DWG 2007 (*.dwg)|*.dwg|";
            saveFilter += "DWG 2004 (*.dwg)|*.dwg|";
            saveFilter += "DWG 2000 (*.dwg)|*.dwg|";
            saveFilter += "DWG 12 (*.dwg)|*.dwg|";
            saveFilter += "DGN 8 (*.dgn)|*.dgn|";
            saveFilter += "HPGL (*.hpg)|*.hpg|";
            saveFilter += "WMF (*.wmf)|*.wmf|";
            saveFilter += "EMF (*.emf)|*.emf|";
            saveFilter += "BMP (*.bmp)|*.bmp|";
            saveFilter += "GIF (*.gif)|*.gif|";
            saveFilter += "JPG (*.jpg)|*.jpg|";
            saveFilter += "TIF (*.tif)|*.tif|";
            saveFilter += "PNG (*.png)|*.png|";
            saveFilter += "ICO (*.ico)|*.ico|";
            saveFilter += "SVG (*.svg)|*.svg|";
            saveFilter += "DWF (*.dwf)|*.dwf|";
            saveFilter += "PDF (*.pdf)|*.pdf|";
            saveFilter += "VDS (*.vds)|*.vds|";
            saveFilter += "|";
            saveFilter += "?VDML?VDCL?VDF?VDI?DXF2004?DXF2000?DXF12?DWG2007?DWG2004?DWG2000?DWG12?DGN8?HPGL?WMF?EMF?BMP?GIF?JPG?TIF?PNG?ICO?SVG?DWF";
            saveFilter += "?PDF";
        }

        /// <summary>
        /// Open-dialog filter; the first entry lists the patterns of every drawing type, and the
        /// last entry matches all files.
        /// </summary>
        void document_OnGetOpenFileFilterFormat(ref string openFilter)
        {
            openFilter = "All Drawing Files (*.vdml;*.vdcl;*.vdf;*.vdi;*.vdp;*.dwg;*.dxf;*.dgn;*.skp;*.emf;*.wmf;*.sat)|*.vdml;*.vdcl;*.vdf;*.vdi;*.vdp;*.dwg;*.dxf;*.dgn;*.skp;*.emf;*.wmf;*.sat;";
            openFilter += "|VDML Document (*.vdml)|*.vdml";
            openFilter += "|vdcl Document (*.vdcl)|*.vdcl";
            openFilter += "|VectorDraw Files (*.VDF)|*.VDF";
            openFilter += "|VectorDrawI Files (*.VDI)|*.VDI";
            openFilter += "|VectorDraw Files (*.DWG)|*.DWG";
            openFilter += "|VectorDraw Files (*.DXF)|*.DXF";
            openFilter += "|VectorDraw Files (*.DGN)|*.DGN";
            openFilter += "|SketchUp (*.SKP)|*.SKP";
            openFilter += "|EMF Files (*.EMF)|*.EMF";
            openFilter += "|WMF Files (*.WMF)|*.WMF";
            openFilter += "|SAT Files (*.SAT)|*.SAT";
            openFilter += "|Images(*.bmp;*.gif;*.jpg;*.tif;*.ico;*.png)|*.bmp;*.gif;*.jpg;*.tif;*.ico;*.png";
            openFilter += "|All Files(*.*)|*.*||";
        }

        /// <summary>
        /// EndsWith lets the argument be either a bare extension or a whole filename, and the match
        /// ignores case; only the ten extensions listed here are accepted.
        /// </summary>
        void document_OnIsValidOpenFormat(object sender, string extension, ref bool success)
        {
            success = extension.EndsWith(".vdf", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".vdi", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".vdp", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".dwg", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".dxf", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".dgn", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".skp", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".emf", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".wmf", StringComparison.CurrentCultureIgnoreCase) || extension.EndsWith(".sat", StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

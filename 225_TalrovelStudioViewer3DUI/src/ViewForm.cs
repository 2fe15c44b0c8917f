/*
 * Shows a building's 3D entities in a window and keeps a set of named preset cameras in step with
 * the building's extent. Assigning `Entities` rebuilds per-entity bounding data. Assigning
 * `BoundBlock` or `DefaultZ` recomputes the centre and redefines the six scene views "vorn",
 * "hinten", "links", "rechts", "oben" and "unten" on `Main3DView`. `OnLoad` wires everything in
 * order: data, floor plane, scene views, the first view, pan limits, then the camera callback. A
 * text box mirrors the camera height in both directions, and two flags stop each direction from
 * feeding back into the other. Menu and toolbar handlers apply views, simulate walking keys, save
 * or print the image, and reset toolbar layout and display settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.Viewer3D.Model.Entities;

using SolidKit.Forms;
using SolidKit3D;

using Teigha.Geometry;

using Talrovel.Studio.Viewer3D.Model;

namespace Talrovel.Studio.Viewer3D.UI
{
    /// <summary>
    /// Zeigt die dreidimensionale Ansicht des aktuellen Gebäudes an.
    /// Die Ansicht beinhaltet eine Statusleiste, eine Standardtoolbar und eine Toolbar
    /// für das 3D-Navigieren. Über das Hauptmenü können die Toolbars und die Statusleiste
    /// ein- und ausgeblendet werden.
    /// </summary>
    public class ViewForm : Main3DViewForm
    {
        /// <summary>
        /// Die 3D-Entitäten als Ergebnis der konstruierten Zeichnung.
        /// </summary>
        private volatile IEnumerable<Entity3DBase> _Entities;
        /// <summary>
        /// Die 3D-Entitäten als Ergebnis der konstruierten Zeichnung.
        /// </summary>
        public IEnumerable<Entity3DBase> Entities
        {
            // Returns the sequence last assigned; nothing here copies it.
            get { return _Entities; }
            set
            {
                // The setter stores the sequence first, because `InitializeApplicationData` and
                // `DrawScene` both enumerate the field.
                _Entities = value;
                // Recomputes each entity's bounding sphere radius and the combined scene box
                // before the next paint uses them.
                InitializeApplicationData();
                if (Main3DView != null)
                    Main3DView.SceneBoundingBoxInfo = objectsBoundingBox;
                Invalidate();
            }
        }

        /// <summary>
        /// Raised only from the "Aktualisieren" menu item (F5). The form rebuilds nothing itself;
        /// subscribers do that work, for example by assigning `Entities` again.
        /// </summary>
        internal event EventHandler Refreshing;

        /// <summary>
        /// Raises `Refreshing` with this form as sender and empty event data; it does nothing when
        /// nobody is subscribed.
        /// </summary>
        internal void OnRefreshing()
        {
            if (Refreshing != null)
                Refreshing(this, new EventArgs());
        }

        /// <summary>
        /// Created in `OnLoad`. It holds the pan constraint that
        /// `Main3DView_FloorNavigationModeChanged` switches on and off.
        /// </summary>
        private ObjectEditOptions objectsEditOptions;
        /// <summary>
        /// Box around all entity positions. It is rebuilt by `InitializeApplicationData` and handed
        /// to `Main3DView` as `SceneBoundingBoxInfo` whenever the scene views are set up or
        /// `Entities` is assigned.
        /// </summary>
        private BoundingBox objectsBoundingBox;
        /// <summary>
        /// Legt fest, ob die Z-Position der Kamera gerade initialisiert wird (TRUE) oder nicht (FALSE).
        /// </summary>
        private Boolean _InitializingEyePositionHeight = false;
        /// <summary>
        /// Legt fest, ob das Setzen der Z-Position der Kamera durch den Nutzer stattfindet
        /// (TRUE) oder nicht (FALSE).
        /// </summary>
        private Boolean _CameraPositionManuellChanged = false;
        /// <summary>
        /// Legt den Mittelpunkt der Gebäudeansicht fest.
        /// </summary>
        private Teigha.Geometry.Point2d _CenterPoint = Teigha.Geometry.Point2d.Origin;
        /// <summary>
        /// <see cref="P:Talrovel.Studio.VIewer3D.UI.ViewForm.DefaultZ"/>
        /// </summary>
        private float _DefaultZ = 1.65f;
        /// <summary>
        /// <see cref="P:Talrovel.Studio.VIewer3D.UI.ViewForm.BoundBlock"/>
        /// </summary>
        private Teigha.Geometry.BoundBlock3d _BoundBlock = new Teigha.Geometry.BoundBlock3d(new Point3d(-20, -20, -20), 40 * Vector3d.XAxis, 40 * Vector3d.YAxis, 40 * Vector3d.ZAxis);

        private const float _ViewDistanceFactor = 2f;
        /// <summary>
        /// The Windows message numbers WM_KEYDOWN (0x0100) and WM_KEYUP (0x0101), sent to the 3D
        /// control by the walk buttons.
        /// </summary>
        private const int _WM_KeyDown = 256;
        private const int _WM_KeyUp = 257;

        /// <summary>
        /// Builds the form and attaches command keys and toolbar references to the controls through
        /// their `Tag` properties.
        /// </summary>
        public ViewForm()
        {
            // Set before `InitializeComponent` so that it is already in effect when the toolstrips
            // are created and loaded.
            RestoreAndSaveToolStripsOnLoadAndClose = true;
            InitializeComponent();
            // Each command item gets a key in double brackets in its `Tag`. The text box and the
            // trackbar for the view angle share the key "[[CameraVerticalViewAngle]]", so both act
            // on the same setting.
            FullScreenMenuItem.Tag = "[[ToggleFullScreen]]";
            ExitMenuItem.Tag = "[[Exit]]";
            DisplayCoordinateSystemAxesMenuItem.Tag = "[[DisplayCoordinateSystemAxes]]";
            DisplayCoordinateSystemOriginLocationMenuItem.Tag = "[[DisplayCoordinateSystemOriginLocation]]";
            DisplaySelectedObjectBoundingBoxesMenuItem.Tag = "[[DisplaySelectedObjectBoundingBoxes]]";
            DisplaySelectedObjectsCenterPointsMenuItem.Tag = "[[DisplaySelectedObjectsCenterPoints]]";
            DisplaySelectedObjectsMeasuresMenuItem.Tag = "[[DisplaySelectedObjectsEditOptions]]";
            ZoomSceneBtn.Tag = "[[FitSceneToView]]";
            ZoomSelectedBtn.Tag = "[[FitSelectedObjectsToView]]";
            ZoomInBtn.Tag = "[[ZoomIn]]";
            ZoomOutBtn.Tag = "[[ZoomOut]]";
            ZoomToWindowBtn.Tag = "[[ZoomToWindowMode]]";
            PointerBtn.Tag = "[[SelectMode]]";
            PanBtn.Tag = "[[PanMode]]";
            RotateBtn.Tag = "[[RotateMode]]";
            FreeLookBtn.Tag = "[[FreeLookMode]]";
            FloorNavigationBtn.Tag = "[[FloorNavigation]]";
            OrthoProjectionBtn.Tag = "[[OrthoProjection]]";
            AntialiasingBtn.Tag = "[[Antialiasing]]";
            CameraViewAngleTxt.Tag = "[[CameraVerticalViewAngle]]";
            ((ToolStripItem)CameraViewAngleTrackBar).Tag = "[[CameraVerticalViewAngle]]";
            // The View menu items carry the strip they show or hide as their `Tag`, not a command
            // string.
            ViewStandardToolbarMenuItem.Tag = StandardToolbar;
            ViewNavigationToolbarMenuItem.Tag = NavigationToolbar;
            ViewCameraViewAngleToolbarMenuItem.Tag = CameraViewAngleToolStrip;
            ViewStatusStripMenuItem.Tag = MainStatusStrip;
        }

        /// <summary>
        /// Gibt die Größe des Stockwerks anhand des BoundingBox zurück.
        /// </summary>
        private float Floorsize
        {
            // Takes the larger horizontal side of `_BoundBlock`; Z is ignored. For min (0,0,-3)
            // and max (10,6,8) the extents are (10,6,11), so the floor size is 10.
            get
            {
                // Subtracting two points gives a vector whose components are the box's side
                // lengths.
                Vector3d extents = _BoundBlock.GetMaximumPoint() - _BoundBlock.GetMinimumPoint();
                return (float)Math.Max(extents.X, extents.Y);
            }
        }

        /// <summary>
        /// Gibt den Mittelpunkt des Gebäudes als Punkt zurüc.
        /// </summary>
        private SolidKit3D.Point CenterPointAsSolidPoint
        {
            // Projects the 2D centre onto the floor plane at z = 0, narrowing the double
            // coordinates to float for the 3D library.
            get { return new SolidKit3D.Point((float)_CenterPoint.X, (float)_CenterPoint.Y, 0); }
        }

        /// <summary>
        /// Ruft die Standardhöhe der Ansicht ab oderlegt dies fest (in Meter).
        /// </summary>
        public float DefaultZ
        {
            // Camera height in metres for the four side views. It starts at 1.65.
            get { return _DefaultZ; }
            set
            {
                // An exact float comparison: only a different value redefines the scene views, so
                // writing the same value again leaves them untouched.
                if (_DefaultZ != value)
                {
                    _DefaultZ = value;
                    AktualisiereSceneViews();
                }
            }
        }

        /// <summary>
        /// Gibt den Wert der höchsten Einheit im BoundingBox als float zurück.
        /// </summary>
        public float MaxZ
        {
            // Top Z of `_BoundBlock`. The "oben" view places its eye at twice this value.
            get { return (float)_BoundBlock.GetMaximumPoint().Z; }
        }

        /// <summary>
        /// Gibt den Wert der tiefsten Einheit im BoundingBox als float zurück.
        /// </summary>
        public float MinZ
        {
            // Bottom Z of `_BoundBlock`. The "unten" view places its eye at twice this value minus
            // `MaxZ`.
            get { return (float)_BoundBlock.GetMinimumPoint().Z; }
        }

        /// <summary>
        /// Ruft die Grundfläche des Gebäudes ab oderlegt dies fest.
        /// </summary>
        public BoundBlock3d BoundBlock
        {
            // Returns the current block. The default is a 40 m cube from (-20,-20,-20) to
            // (20,20,20), centred on the origin.
            get { return _BoundBlock; }
            set
            {
                // The centre and the scene views are recomputed only when the assigned block
                // differs from the stored one.
                if (_BoundBlock != value)
                {
                    _BoundBlock = value;
                    // Midpoint of the two corners. The minimum is turned into a vector so it can
                    // be added to a point. For min (0,0,-3) and max (10,6,8) the result is
                    // (5,3,2.5), and only (5,3) is kept as `_CenterPoint`.
                    Point3d center = (_BoundBlock.GetMaximumPoint() + _BoundBlock.GetMinimumPoint().GetAsVector()) * 0.5;
                    _CenterPoint = new Point2d(center.X, center.Y);
                    AktualisiereSceneViews();
                }
            }
        }

        /// <summary>
        /// Ruft die neuen SceneViewpoints auf.
        /// </summary>
        private void AktualisiereSceneViews()
        {
            // `Main3DView` can be null when this runs before the view exists. The views are then
            // skipped here, and `OnLoad` sets them up later.
            if (Main3DView != null)
            {
                // The old named views are removed first, so each name is defined once with the new
                // geometry.
                ClearStandardSceneViews();
                SetUpSceneViews();
            }
        }

        /// <summary>
        /// Entfernt die für den SceneView standardmäßig definierten SceneViews.
        /// </summary>
        private void ClearStandardSceneViews()
        {
            // The names here must match those used in `StandardSceneViewsDefinieren` and the menu
            // handlers. A view whose name differs would survive a rebuild with stale coordinates.
            Main3DView.RemoveSceneView("vorn");
            Main3DView.RemoveSceneView("hinten");
            Main3DView.RemoveSceneView("links");
            Main3DView.RemoveSceneView("rechts");
            Main3DView.RemoveSceneView("oben");
            Main3DView.RemoveSceneView("unten");
        }


        /// <summary>
        /// Definiert die Standardszenen.
        /// </summary>
        private void StandardSceneViewsDefinieren()
        {
            // Half extents from the centre to the maximum corner. For max (10,6) and centre (5,3)
            // this gives (5,3).
            Vector2d extents = new Point2d(_BoundBlock.GetMaximumPoint().X, _BoundBlock.GetMaximumPoint().Y) - _CenterPoint;
            // Front: the eye keeps the centre's X, sits at Y = centre Y - 2·extents.Y and at height
            // `DefaultZ`, looks at the centre on the floor, with Z as up. Example: eye (5,-3,1.65)
            // looking at (5,3,0).
            Main3DView.SetupSceneView(
                "vorn",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x, CenterPointAsSolidPoint.y - 2.0f * (float)extents.Y, DefaultZ),
                CenterPointAsSolidPoint,
                SolidKit3D.Vector.ZAxis);
            // Rear: the same as the front view mirrored to Y = centre Y + 2·extents.Y. Example: eye
            // (5,9,1.65).
            Main3DView.SetupSceneView(
                "hinten",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x, CenterPointAsSolidPoint.y + 2.0f * (float)extents.Y, DefaultZ),
                CenterPointAsSolidPoint,
                SolidKit3D.Vector.ZAxis);
            // Left: X = centre X - 2·extents.X with the centre's Y, so
            // centre (5,3) and extents (5,3) give eye (-5,3,1.65).
            Main3DView.SetupSceneView(
                "links",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x - 2.0f * (float)extents.X, CenterPointAsSolidPoint.y, DefaultZ),
                CenterPointAsSolidPoint,
                SolidKit3D.Vector.ZAxis);
            // Right: X = centre X + 2·extents.X, for example (15,3,1.65).
            Main3DView.SetupSceneView(
                "rechts",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x + 2.0f * (float)extents.X, CenterPointAsSolidPoint.y, DefaultZ),
                CenterPointAsSolidPoint,
                SolidKit3D.Vector.ZAxis);
            // Top: straight above the centre at twice `MaxZ`. The up vector is Y because Z is the
            // viewing direction. With MaxZ 8 the eye is at (5,3,16).
            Main3DView.SetupSceneView(
                "oben",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x, CenterPointAsSolidPoint.y, MaxZ * 2.0f),
                CenterPointAsSolidPoint,
                SolidKit3D.Vector.YAxis);
            // Bottom: below the centre at twice `MinZ` minus `MaxZ`, with -Y as up so the image is
            // not mirrored relative to the top view. With MinZ -3 and MaxZ 8 the eye is at (5,3,-14).
            Main3DView.SetupSceneView(
                "unten",
                new SolidKit3D.Point(CenterPointAsSolidPoint.x, CenterPointAsSolidPoint.y, MinZ * 2.0f - MaxZ),
                CenterPointAsSolidPoint,
                -SolidKit3D.Vector.YAxis);
        }

        /// <summary>
        /// Ruft den SceneView-Standard ab.
        /// </summary>
        private void SetUpSceneViews()
        {
            // Defines the named cameras, then passes the scene box and the floor layout, centre
            // and size, to the control.
            StandardSceneViewsDefinieren();
            Main3DView.SceneBoundingBoxInfo = objectsBoundingBox;
            Main3DView.FloorPlaneDisplayInfo.FloorCenterPoint = CenterPointAsSolidPoint;
            // The floor square is centred under the building and its side is the larger horizontal
            // extent from `Floorsize`.
            Main3DView.FloorPlaneDisplayInfo.FloorSize = Floorsize;
            Main3DView.FloorPlaneDisplayInfo.BorderRoundRadius = 2f;
            Main3DView.FloorPlaneDisplayInfo.BorderWidth = 0f;
        }

        /// <summary>
        /// Diese Methode wird beim Laden der Komponente ausgeführt,
        /// bevor die Komponente angezeigt wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Initialisiere die Datenentitäten für die Ansicht
            InitializeApplicationData();
            // Initialisiere die Ansicht
            Vector floorplaneNormal = new Vector(0.0f, 0.0f, 1.0f);
            // A plane with normal +Z at distance 0, meaning the ground plane z = 0. Floor display
            // and pan locking both rely on it.
            Main3DView.FloorPlaneDisplayInfo.FloorPlane = new SolidKit3D.Plane(ref floorplaneNormal, 0.0f);
            // Must follow the floor plane assignment because `SetUpSceneViews` fills in further
            // fields of the same `FloorPlaneDisplayInfo`.
            SetUpSceneViews();
            // The front view is the starting camera.
            Main3DView.ApplySceneView("vorn");
            objectsEditOptions = new ObjectEditOptions();
            // Panning starts constrained to the floor plane, matching floor navigation being on.
            objectsEditOptions.LockPanToPlane(Main3DView.FloorPlaneDisplayInfo.FloorPlane);

            Main3DView.FloorNavigationModeChanged += Main3DView_FloorNavigationModeChanged;

            // Fitting the scene moves the camera again, so the height text box is filled only
            // after this step.
            Main3DView.FitSceneToView();
            SetZPositionControl();

            // The callback is installed last. The camera moves made during loading are reflected
            // by the explicit `SetZPositionControl` call above instead.
            Main3DView.CameraPosChangeCallback = CameraPosChangeCallbackProc;
        }

        /// <summary>
        /// Writes the current eye height into the text box with two decimals, so 1.654 is shown as
        /// "1.65", formatted in the current culture as `TryParse` later reads it.
        /// </summary>
        private void SetZPositionControl()
        {
            // Raises the flag so that the `TextChanged` handler `EyeZPositionChanged` ignores this
            // programmatic change and does not move the camera.
            _InitializingEyePositionHeight = true;
            try
            {
                EyeZPositionTxt.Text = String.Format("{0:0.00}", Main3DView.EyePosition.z);
            }
            finally
            {
                // Cleared in `finally` so that a failure while formatting cannot leave user input
                // permanently ignored.
                _InitializingEyePositionHeight = false;
            }
        }

        /// <summary>
        /// Passt die Kameraposition an.
        /// </summary>
        /// <param name="oldPosition">Alte Kameraposition.</param>
        /// <param name="newPosition">Neue Kameraposition.</param>
        /// <returns>Änderung der Kameraposition erlauben.</returns>
        public bool CameraPosChangeCallbackProc(Camera oldPosition, Camera newPosition)
        {
            // While `EyeZPositionChanged` itself moves the camera, the text box is left as the
            // user typed it. Otherwise partial input such as "1." would be rewritten on every
            // keystroke.
            if (!_CameraPositionManuellChanged)
            {
                SetZPositionControl();
            }
            // Every camera change is allowed; the callback only keeps the text box in sync.
            return true;
        }

        /// <summary>
        /// Setzt die Domänenobjekte.
        /// </summary>
        public void InitializeApplicationData()
        {
            // BoundingBox auf Null setzen
            objectsBoundingBox = new BoundingBox();

            // Jede DrawableEntity als Grundlage für ein dreidimensionales Objekt benutzen
            // und zu veränderbaren Ansichten hinzufügen.
            BoundingBox objectBoundingBox = new BoundingBox();
            // Only entities with a `Shape` count. Entities without one get no radius and do not
            // enlarge the scene box.
            foreach (Entity3DBase ent in _Entities)
            {
                if (ent.Shape != null)
                {
                    // The per-entity box is restarted for every shape, so each radius reflects
                    // that shape alone.
                    objectBoundingBox = BoundingBox.Empty;
                    // BoundingBox für Punktbetrachtung erzeugen
                    objectBoundingBox.Add(ent.Shape);

                    // Setze Pos und Shape von Entity3DBase
                    // Pos ist der Pivotpunkt für die Rotation (Er wird im runden Body verwendet)
                    ent.Position.BoundingSphereRadius = objectBoundingBox.BoundingSphereRadius();

                    // BoundingBox vergrößern
                    objectsBoundingBox.Add(ent.Position);
                }
            }
        }

        /// <summary>
        /// Zeichnet die Grafik.
        /// </summary>
        /// <param name="view">Die, die Grafik auslösende Gebäudeansicht (also that)</param>
        protected override void DrawScene(Control3D view)
        {
            // Asks OpenGL for the current render mode. `GL_SELECT` means the pass is for
            // hit-testing and nothing is drawn to the screen.
            Int32 drawMode;
            OpenGL.glGetIntegerv(OpenGL.GL_RENDER_MODE, out drawMode);
            Boolean drawForPicking = OpenGL.GL_SELECT == drawMode;

            foreach (Entity3DBase ent in _Entities)
            {
                // Each entity is told whether this is a picking pass, so it can draw itself in the
                // form selection needs.
                ent.Draw(drawForPicking);
            }
        }

        /// <summary>
        ///  Ändert die Navigationsmodi. 
        /// </summary>
        private void Main3DView_FloorNavigationModeChanged(object sender, EventArgs e)
        {
            // Raised by `Main3DView`, so the sender is expected to be a `Control3D`.
            if ((sender as Control3D).FloorNavigation)
            {
                // Floor navigation on: panning is locked to the floor plane again.
                objectsEditOptions.LockPanToPlane(Main3DView.FloorPlaneDisplayInfo.FloorPlane);
            }
            else
            {
                // Floor navigation off: only the `ConstrainPan` bit is cleared, and all other edit
                // option flags are kept.
                objectsEditOptions.Options &= ~ObjectEditOptions.Flags.ConstrainPan;
            }
        }

        /// <summary>
        /// Versteckt die Ansicht, wenn sie nicht mehr angezeigt werden soll,
        /// also wenn die X-Schaltfläche gedrückt wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is turned into hiding. Closes for other reasons,
            // such as application shutdown, go ahead and dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps this instance alive, so its entities, camera and scene views
                // are still there when it is shown again.
                e.Cancel = true;
                this.Hide();
            }
        }

        #region EventHandler

        #region MenuEventHandler
        /// <summary>
        /// Speichert die Ansicht.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog offers only PNG files, with "png" as the default extension.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // `SaveScreenShot` reports failure through its return value, which leads to a
                // plain error message box.
                if (!Main3DView.SaveScreenShot(saveFileDialog.FileName, true))
                {
                    MessageBox.Show("Fehler beim Speichern der Datei!");
                }
            }
        }

        /// <summary>
        /// Passt die Z-Position der Kamer an.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EyeZPositionChanged(object sender, EventArgs e)
        {
            // Skipped while `SetZPositionControl` is writing the text, so showing the height never
            // moves the camera.
            if (!_InitializingEyePositionHeight)
            {
                // Marks the following camera move as user-made, so `CameraPosChangeCallbackProc`
                // leaves the text box alone.
                _CameraPositionManuellChanged = true;
                try
                {
                    double zeyeposition;
                    // Text that does not parse in the current culture, such as an empty box or
                    // "abc", leaves the camera where it is.
                    if (double.TryParse(EyeZPositionTxt.Text, out zeyeposition))
                    {
                        // Das Einstellen der Z-Position der Kamera über den Parameter "zeyeposition"
                        Main3DView.EyePosition = new SolidKit3D.Point(Main3DView.EyePosition.x, Main3DView.EyePosition.y, (float)zeyeposition);
                        // Only Z changes; X and Y come from the current eye position. The repaint
                        // makes the new height visible immediately.
                        Main3DView.Invalidate();
                    }
                }
                finally
                {
                    // Reset in `finally` so that an exception from the camera setter does not
                    // block later updates from the callback.
                    _CameraPositionManuellChanged = false;
                }
            }
        }

        /// <summary>
        /// Setzt den sichtbaren Text in der Statusleiste.
        /// </summary>
        /// <param name="text">Neuer Text für die Statuszeile.</param>
        internal void SetStatusText(string text)
        {
            // Replaces the label text; the status strip shows only this label.
            MainStatusBarLabel.Text = text;
        }

        #endregion MenuEventHandler

        #region UtilityButtonEventHandler

        /// <summary>
        /// Erzwingt eine Neugenerierung der Ansicht.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AktualisierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // F5 only raises the event; regenerating the content is up to its subscribers.
            OnRefreshing();
        }

        /// <summary>
        /// Setzt die Kameraposition in die anfängliche zurück.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void standardAnsichtWiederherstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves the current layout first when no stored state exists, so that the lists
            // cleared below are not null.
            if (ApplicationSettings.Current.MainFormsToolStripsState == null)
            {
                ApplicationSettings.Current.SaveToolStripsState(MainFormToolStripContainer);
            }
            // All four docking areas are emptied; the default layout below uses only the top
            // panel.
            ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Clear();
            ApplicationSettings.Current.MainFormsToolStripsState.BottomToolStrips.Clear();
            ApplicationSettings.Current.MainFormsToolStripsState.LeftToolStrips.Clear();
            ApplicationSettings.Current.MainFormsToolStripsState.RightToolStrips.Clear();
            {
                // The menu goes to the top-left corner, at point (0,0).
                ApplicationSettings.ToolStripsState.ToolStripState state = new ApplicationSettings.ToolStripsState.ToolStripState(MainMenu);
                state.Location = new System.Drawing.Point();
                state.Visible = true;
                ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Add(state);
            }
            {
                ApplicationSettings.ToolStripsState.ToolStripState state = new ApplicationSettings.ToolStripsState.ToolStripState(StandardToolbar);
                // Each strip is placed right after the previous one, using that strip's current
                // location plus its width. With the menu at (3,0) and 157 wide, the standard
                // toolbar goes to (160,0).
                state.Location = MainMenu.Location + new System.Drawing.Size(MainMenu.Size.Width, 0);
                state.Visible = true;
                ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Add(state);
            }
            {
                ApplicationSettings.ToolStripsState.ToolStripState state = new ApplicationSettings.ToolStripsState.ToolStripState(NavigationToolbar);
                // With the designer sizes, the standard toolbar at (160,0) and 93 wide puts the
                // navigation toolbar at (253,0).
                state.Location = StandardToolbar.Location + new System.Drawing.Size(StandardToolbar.Size.Width, 0);
                state.Visible = true;
                ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Add(state);
            }
            {
                ApplicationSettings.ToolStripsState.ToolStripState state = new ApplicationSettings.ToolStripsState.ToolStripState(CameraToolBar);
                state.Location = NavigationToolbar.Location + new System.Drawing.Size(NavigationToolbar.Size.Width, 0);
                state.Visible = true;
                ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Add(state);
            }
            {
                ApplicationSettings.ToolStripsState.ToolStripState state = new ApplicationSettings.ToolStripsState.ToolStripState(CameraViewAngleToolStrip);
                state.Location = CameraToolBar.Location + new System.Drawing.Size(CameraToolBar.Size.Width, 0);
                state.Visible = true;
                ApplicationSettings.Current.MainFormsToolStripsState.TopToolStrips.Add(state);
            }
            // Resets the mouse mode to rotating and writes the interaction mode setting again.
            Main3DView.InteractionMode = Control3D.MouseInteractionMode.MouseRotate;
            ApplicationSettings.Current.InteractionMode = Main3DView.InteractionMode;

            // The default display shows antialiasing, the scene bounding box and scene
            // measurements. Every other display option is switched off.
            Main3DView.DisplayOptions = Control3D.RenderEndDisplayOptions.AntialiasingOn |
                                        Control3D.RenderEndDisplayOptions.SceneBoundingBox |
                                        Control3D.RenderEndDisplayOptions.SceneMeasurements;
            // Each reset value is also written into `ApplicationSettings.Current`, so the default
            // survives the next save.
            ApplicationSettings.Current.DisplayOptions = Main3DView.DisplayOptions;
            Main3DView.AntialiasingQuality = Control3D.Antialiasing.Highest;
            ApplicationSettings.Current.AntialiasingQuality = Main3DView.AntialiasingQuality;
            Main3DView.OrthoProjection = false;
            ApplicationSettings.Current.OrthoProjection = false;
            Main3DView.FloorNavigation = true;
            ApplicationSettings.Current.FloorNavigation = true;
            // The vertical view angle goes back to 50.
            Main3DView.VerticalViewAngle = 50;
            ApplicationSettings.Current.VerticalViewAngle = 50;

            // Brings back any toolbar buttons the user had hidden.
            ApplicationSettings.Current.HiddenToolbarButtons.Clear();

            // Applies the freshly built state to the strips; Windows Forms'
            // `ToolStripManager.LoadSettings` then reloads its saved toolstrip settings for this
            // form.
            ApplicationSettings.Current.RestoreToolStripsState(MainToolStripContainer);
            System.Windows.Forms.ToolStripManager.LoadSettings(this);

            // Repaints so the reset display options and projection take effect at once.
            Main3DView.Invalidate();
        }
        #endregion UtilityButtonEventHandler

        #region NavigationButtonEventHandler

        /// <summary>
        /// Walk forward by send WM_KEYDOWN from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkForward_MouseDown(object sender, MouseEventArgs e)
        {
            // Sends a key-down for the letter W to the 3D control. The character code of an
            // upper-case letter equals its Windows virtual-key code, so the control sees the W key
            // pressed. It stays pressed until the matching mouse-up sends the key-up.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyDown, (int)'W', 0);
        }

        /// <summary>
        /// Walk forward by send WM_KEYUP from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkForward_MouseUp(object sender, MouseEventArgs e)
        {
            // The matching key-up for W, sent when the mouse button is released, so walking lasts
            // as long as the button is held.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyUp, (int)'W', 0);
        }

        /// <summary>
        /// Walk backward by send WM_KEYDOWN from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkBackward_MouseDown(object sender, MouseEventArgs e)
        {
            // Key-down for S, so holding the button walks backward like holding the key.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyDown, (int)'S', 0);
        }

        /// <summary>
        /// Walk backward by send WM_KEYUP from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkBackward_MouseUp(object sender, MouseEventArgs e)
        {
            // Key-up for S, ending the backward walk on mouse release.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyUp, (int)'S', 0);
        }

        /// <summary>
        /// Walk left by send WM_KEYDOWN from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Key-down for A, starting a walk to the left.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyDown, (int)'A', 0);
        }

        /// <summary>
        /// Walk left by send WM_KEYUP from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Key-up for A, ending the walk to the left.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyUp, (int)'A', 0);
        }

        /// <summary>
        /// Walk right by send WM_KEYDOWN from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Key-down for D, starting a walk to the right.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyDown, (int)'D', 0);
        }

        /// <summary>
        /// Walk right by send WM_KEYUP from parent form.
        /// Yes, this way is really really stupid, but it makles the controls function the same as the MenuItems. 
        /// This is really to walk in the 3D View.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWalkRight_MouseUp(object sender, MouseEventArgs e)
        {
            // Key-up for D, ending the walk to the right.
            NativeMethods.SendMessage(Main3DView.Handle, _WM_KeyUp, (int)'D', 0);
        }

        /// <summary>
        /// Each scene view handler applies a named camera from `StandardSceneViewsDefinieren` and
        /// then refreshes the height text box, because the eye has moved.
        /// </summary>
        private void SceneFrontViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("vorn");
            SetZPositionControl();
        }

        private void SceneRearViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("hinten");
            SetZPositionControl();
        }

        private void SceneRightViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("rechts");
            SetZPositionControl();
        }

        private void SceneLeftViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("links");
            SetZPositionControl();
        }

        /// <summary>
        /// Shows the "oben" view, whose eye sits at twice `MaxZ`; the text box then shows that
        /// height.
        /// </summary>
        private void SceneTopViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("oben");
            SetZPositionControl();
        }

        private void SceneBottomViewMenuItem_Click(object sender, EventArgs e)
        {
            Main3DView.ApplySceneView("unten");
            SetZPositionControl();
        }

        #endregion
        #endregion

        /// <summary>
        /// Korrigiert die Position der Ansicht.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewForm_Shown(object sender, EventArgs e)
        {
            // `Rectangle.Contains` is true only when the whole window fits inside a screen's
            // working area. A window that is even partly off every screen, for example restored
            // onto a monitor that is no longer there, is moved to the top-left of the primary
            // screen.
            if (!Screen.AllScreens.Any(screen => screen.WorkingArea.Contains(Bounds)))
            {
                Location = Screen.PrimaryScreen.Bounds.Location;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base class handles its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForm));
            this.MainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MainStatusBarLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewStandardToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigationToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewCameraViewAngleToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewStatusStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FullScreenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.SceneViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneFrontViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneRearViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneRightViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneLeftViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneTopViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SceneBottomViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplayCoordinateSystemAxesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplayCoordinateSystemOriginLocationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplaySelectedObjectBoundingBoxesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplaySelectedObjectsCenterPointsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplaySelectedObjectsMeasuresMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualisierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardAnsichtWiederherstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItemGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StandardToolbar = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NavigationToolbar = new System.Windows.Forms.ToolStrip();
            this.ZoomSceneBtn = new System.Windows.Forms.ToolStripButton();
            this.ZoomSelectedBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ZoomInBtn = new System.Windows.Forms.ToolStripButton();
            this.ZoomOutBtn = new System.Windows.Forms.ToolStripButton();
            this.ZoomToWindowBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.PointerBtn = new System.Windows.Forms.ToolStripButton();
            this.PanBtn = new System.Windows.Forms.ToolStripButton();
            this.RotateBtn = new System.Windows.Forms.ToolStripButton();
            this.FreeLookBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.FloorNavigationBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.OrthoProjectionBtn = new System.Windows.Forms.ToolStripButton();
            this.AntialiasingBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnWalkForward = new System.Windows.Forms.ToolStripButton();
            this.btnWalkBackward = new System.Windows.Forms.ToolStripButton();
            this.btnWalkLeft = new System.Windows.Forms.ToolStripButton();
            this.btnWalkRight = new System.Windows.Forms.ToolStripButton();
            this.CameraViewAngleToolStrip = new System.Windows.Forms.ToolStrip();
            this.CameraViewAngleTxt = new System.Windows.Forms.ToolStripTextBox();
            this.CameraViewAngleTrackBar = new SolidKit.Forms.ToolStripTrackBarItem();
            this.CameraToolBar = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelKamera = new System.Windows.Forms.ToolStripLabel();
            this.EyeZPositionTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelKameraUnit = new System.Windows.Forms.ToolStripLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.MainToolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.MainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.MainToolStripContainer.SuspendLayout();
            this.MainStatusStrip.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.StandardToolbar.SuspendLayout();
            this.NavigationToolbar.SuspendLayout();
            this.CameraViewAngleToolStrip.SuspendLayout();
            this.CameraToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainToolStripContainer
            // 
            // 
            // MainToolStripContainer.BottomToolStripPanel
            // 
            this.MainToolStripContainer.BottomToolStripPanel.Controls.Add(this.MainStatusStrip);
            // 
            // MainToolStripContainer.ContentPanel
            // 
            this.MainToolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.MainToolStripContainer.ContentPanel.Size = new System.Drawing.Size(1014, 450);
            this.MainToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.MainToolStripContainer.Name = "MainToolStripContainer";
            this.MainToolStripContainer.Size = new System.Drawing.Size(1014, 497);
            this.MainToolStripContainer.TabIndex = 0;
            this.MainToolStripContainer.Text = "ToolStripContainer";
            // 
            // MainToolStripContainer.TopToolStripPanel
            // 
            this.MainToolStripContainer.TopToolStripPanel.Controls.Add(this.MainMenu);
            this.MainToolStripContainer.TopToolStripPanel.Controls.Add(this.StandardToolbar);
            this.MainToolStripContainer.TopToolStripPanel.Controls.Add(this.NavigationToolbar);
            this.MainToolStripContainer.TopToolStripPanel.Controls.Add(this.CameraToolBar);
            this.MainToolStripContainer.TopToolStripPanel.Controls.Add(this.CameraViewAngleToolStrip);
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainStatusBarLabel});
            this.MainStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.MainStatusStrip.Name = "MainStatusStrip";
            this.MainStatusStrip.Size = new System.Drawing.Size(1014, 22);
            this.MainStatusStrip.TabIndex = 3;
            this.MainStatusStrip.Text = "Statusleiste";
            // 
            // MainStatusBarLabel
            // 
            this.MainStatusBarLabel.Name = "MainStatusBarLabel";
            this.MainStatusBarLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainMenu
            // 
            this.MainMenu.AllowItemReorder = true;
            this.MainMenu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItemGroup,
            this.ViewMenuItemGroup,
            this.HelpMenuItemGroup});
            this.MainMenu.Location = new System.Drawing.Point(3, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(157, 24);
            this.MainMenu.Stretch = false;
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "Hauptmenü";
            // 
            // FileMenuItemGroup
            // 
            this.FileMenuItemGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveMenuItem,
            this.toolStripSeparator1,
            this.PrintMenuItem,
            this.toolStripSeparator3,
            this.ExitMenuItem});
            this.FileMenuItemGroup.Name = "FileMenuItemGroup";
            this.FileMenuItemGroup.Size = new System.Drawing.Size(46, 20);
            this.FileMenuItemGroup.Text = "&Datei";
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.Size = new System.Drawing.Size(168, 22);
            this.SaveMenuItem.Text = "&Ansicht speichern";
            this.SaveMenuItem.ToolTipText = "Aktuelle Ansicht speichern";
            this.SaveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // PrintMenuItem
            // 
            this.PrintMenuItem.Name = "PrintMenuItem";
            this.PrintMenuItem.Size = new System.Drawing.Size(168, 22);
            this.PrintMenuItem.Text = "&Drucken ...";
            this.PrintMenuItem.ToolTipText = "Aktive Ansicht drucken";
            this.PrintMenuItem.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ExitMenuItem.Text = "&Schließen";
            this.ExitMenuItem.ToolTipText = "Gebäudeansicht schließen";
            // 
            // ViewMenuItemGroup
            // 
            this.ViewMenuItemGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewStandardToolbarMenuItem,
            this.ViewNavigationToolbarMenuItem,
            this.ViewCameraViewAngleToolbarMenuItem,
            this.ViewStatusStripMenuItem,
            this.toolStripSeparator5,
            this.FullScreenMenuItem,
            this.toolStripSeparator11,
            this.SceneViewMenuItem,
            this.displayOptionsMenuItem,
            this.aktualisierenToolStripMenuItem,
            this.standardAnsichtWiederherstellenToolStripMenuItem});
            this.ViewMenuItemGroup.Name = "ViewMenuItemGroup";
            this.ViewMenuItemGroup.Size = new System.Drawing.Size(59, 20);
            this.ViewMenuItemGroup.Text = "&Ansicht";
            // 
            // ViewStandardToolbarMenuItem
            // 
            this.ViewStandardToolbarMenuItem.Name = "ViewStandardToolbarMenuItem";
            this.ViewStandardToolbarMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ViewStandardToolbarMenuItem.Text = "&Standardtoolbar";
            this.ViewStandardToolbarMenuItem.ToolTipText = "Standardtoolbar zeigen oder verbergen";
            // 
            // ViewNavigationToolbarMenuItem
            // 
            this.ViewNavigationToolbarMenuItem.Name = "ViewNavigationToolbarMenuItem";
            this.ViewNavigationToolbarMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ViewNavigationToolbarMenuItem.Text = "&Navigationstoolbar";
            this.ViewNavigationToolbarMenuItem.ToolTipText = "Navigationstoolbar zeigen oder verbergen";
            // 
            // ViewCameraViewAngleToolbarMenuItem
            // 
            this.ViewCameraViewAngleToolbarMenuItem.Name = "ViewCameraViewAngleToolbarMenuItem";
            this.ViewCameraViewAngleToolbarMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ViewCameraViewAngleToolbarMenuItem.Text = "Kameratoolbar";
            this.ViewCameraViewAngleToolbarMenuItem.ToolTipText = "Kameratoolbar zeigen oder verbergen";
            // 
            // ViewStatusStripMenuItem
            // 
            this.ViewStatusStripMenuItem.Name = "ViewStatusStripMenuItem";
            this.ViewStatusStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ViewStatusStripMenuItem.Text = "S&tatusleiste";
            this.ViewStatusStripMenuItem.ToolTipText = "Statusleiste zeigen oder verbergen";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(226, 6);
            // 
            // FullScreenMenuItem
            // 
            this.FullScreenMenuItem.Name = "FullScreenMenuItem";
            this.FullScreenMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.FullScreenMenuItem.Size = new System.Drawing.Size(229, 22);
            this.FullScreenMenuItem.Text = "Vollbild";
            this.FullScreenMenuItem.ToolTipText = "Vollbildmodus";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(226, 6);
            // 
            // SceneViewMenuItem
            // 
            this.SceneViewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SceneFrontViewMenuItem,
            this.SceneRearViewMenuItem,
            this.SceneRightViewMenuItem,
            this.SceneLeftViewMenuItem,
            this.SceneTopViewMenuItem,
            this.SceneBottomViewMenuItem});
            this.SceneViewMenuItem.Name = "SceneViewMenuItem";
            this.SceneViewMenuItem.Size = new System.Drawing.Size(229, 22);
            this.SceneViewMenuItem.Text = "Szenenanischt";
            // 
            // SceneFrontViewMenuItem
            // 
            this.SceneFrontViewMenuItem.Name = "SceneFrontViewMenuItem";
            this.SceneFrontViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneFrontViewMenuItem.Text = "&Vorne";
            this.SceneFrontViewMenuItem.Click += new System.EventHandler(this.SceneFrontViewMenuItem_Click);
            // 
            // SceneRearViewMenuItem
            // 
            this.SceneRearViewMenuItem.Name = "SceneRearViewMenuItem";
            this.SceneRearViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneRearViewMenuItem.Text = "&Hinten";
            this.SceneRearViewMenuItem.Click += new System.EventHandler(this.SceneRearViewMenuItem_Click);
            // 
            // SceneRightViewMenuItem
            // 
            this.SceneRightViewMenuItem.Name = "SceneRightViewMenuItem";
            this.SceneRightViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneRightViewMenuItem.Text = "&Rechts";
            this.SceneRightViewMenuItem.Click += new System.EventHandler(this.SceneRightViewMenuItem_Click);
            // 
            // SceneLeftViewMenuItem
            // 
            this.SceneLeftViewMenuItem.Name = "SceneLeftViewMenuItem";
            this.SceneLeftViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneLeftViewMenuItem.Text = "&Links";
            this.SceneLeftViewMenuItem.Click += new System.EventHandler(this.SceneLeftViewMenuItem_Click);
            // 
            // SceneTopViewMenuItem
            // 
            this.SceneTopViewMenuItem.Name = "SceneTopViewMenuItem";
            this.SceneTopViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneTopViewMenuItem.Text = "&Oben";
            this.SceneTopViewMenuItem.Click += new System.EventHandler(this.SceneTopViewMenuItem_Click);
            // 
            // SceneBottomViewMenuItem
            // 
            this.SceneBottomViewMenuItem.Name = "SceneBottomViewMenuItem";
            this.SceneBottomViewMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SceneBottomViewMenuItem.Text = "&Unten";
            this.SceneBottomViewMenuItem.Click += new System.EventHandler(this.SceneBottomViewMenuItem_Click);
            // 
            // displayOptionsMenuItem
            // 
            this.displayOptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DisplayCoordinateSystemAxesMenuItem,
            this.DisplayCoordinateSystemOriginLocationMenuItem,
            this.DisplaySelectedObjectBoundingBoxesMenuItem,
            this.DisplaySelectedObjectsCenterPointsMenuItem,
            this.DisplaySelectedObjectsMeasuresMenuItem});
            this.displayOptionsMenuItem.Name = "displayOptionsMenuItem";
            this.displayOptionsMenuItem.Size = new System.Drawing.Size(229, 22);
            this.displayOptionsMenuItem.Text = "Anzeigeoptionen";
            // 
            // DisplayCoordinateSystemAxesMenuItem
            // 
            this.DisplayCoordinateSystemAxesMenuItem.Name = "DisplayCoordinateSystemAxesMenuItem";
            this.DisplayCoordinateSystemAxesMenuItem.Size = new System.Drawing.Size(304, 22);
            this.DisplayCoordinateSystemAxesMenuItem.Text = "Zeige Achsen des Koordinatensystems";
            // 
            // DisplayCoordinateSystemOriginLocationMenuItem
            // 
            this.DisplayCoordinateSystemOriginLocationMenuItem.Name = "DisplayCoordinateSystemOriginLocationMenuItem";
            this.DisplayCoordinateSystemOriginLocationMenuItem.Size = new System.Drawing.Size(304, 22);
            this.DisplayCoordinateSystemOriginLocationMenuItem.Text = "Zeige Ursprung des Koordinatensystems";
            // 
            // DisplaySelectedObjectBoundingBoxesMenuItem
            // 
            this.DisplaySelectedObjectBoundingBoxesMenuItem.Name = "DisplaySelectedObjectBoundingBoxesMenuItem";
            this.DisplaySelectedObjectBoundingBoxesMenuItem.Size = new System.Drawing.Size(304, 22);
            this.DisplaySelectedObjectBoundingBoxesMenuItem.Text = "Zeige Boundingbox des selektierten Objekts";
            // 
            // DisplaySelectedObjectsCenterPointsMenuItem
            // 
            this.DisplaySelectedObjectsCenterPointsMenuItem.Name = "DisplaySelectedObjectsCenterPointsMenuItem";
            this.DisplaySelectedObjectsCenterPointsMenuItem.Size = new System.Drawing.Size(304, 22);
            this.DisplaySelectedObjectsCenterPointsMenuItem.Text = "Zeige Zentrum des selektierten Objekts";
            // 
            // DisplaySelectedObjectsMeasuresMenuItem
            // 
            this.DisplaySelectedObjectsMeasuresMenuItem.Name = "DisplaySelectedObjectsMeasuresMenuItem";
            this.DisplaySelectedObjectsMeasuresMenuItem.Size = new System.Drawing.Size(304, 22);
            this.DisplaySelectedObjectsMeasuresMenuItem.Text = "Zeige Bemaßung des selektierten Objekts";
            // 
            // aktualisierenToolStripMenuItem
            // 
            this.aktualisierenToolStripMenuItem.Name = "aktualisierenToolStripMenuItem";
            this.aktualisierenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.aktualisierenToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.aktualisierenToolStripMenuItem.Text = "Aktualisieren";
            this.aktualisierenToolStripMenuItem.Click += new System.EventHandler(this.AktualisierenToolStripMenuItem_Click);
            // 
            // standardAnsichtWiederherstellenToolStripMenuItem
            // 
            this.standardAnsichtWiederherstellenToolStripMenuItem.Name = "standardAnsichtWiederherstellenToolStripMenuItem";
            this.standardAnsichtWiederherstellenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.standardAnsichtWiederherstellenToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.standardAnsichtWiederherstellenToolStripMenuItem.Text = "Standard wiederherstellen";
            this.standardAnsichtWiederherstellenToolStripMenuItem.Click += new System.EventHandler(this.standardAnsichtWiederherstellenToolStripMenuItem_Click);
            // 
            // HelpMenuItemGroup
            // 
            this.HelpMenuItemGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpMenuItem});
            this.HelpMenuItemGroup.Name = "HelpMenuItemGroup";
            this.HelpMenuItemGroup.Size = new System.Drawing.Size(44, 20);
            this.HelpMenuItemGroup.Text = "&Hilfe";
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.Name = "HelpMenuItem";
            this.HelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.HelpMenuItem.Size = new System.Drawing.Size(118, 22);
            this.HelpMenuItem.Text = "Hilfe";
            // 
            // StandardToolbar
            // 
            this.StandardToolbar.AllowItemReorder = true;
            this.StandardToolbar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.StandardToolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.StandardToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.toolStripSeparator4,
            this.helpToolStripButton});
            this.StandardToolbar.Location = new System.Drawing.Point(160, 0);
            this.StandardToolbar.Name = "StandardToolbar";
            this.StandardToolbar.Size = new System.Drawing.Size(93, 25);
            this.StandardToolbar.TabIndex = 1;
            this.StandardToolbar.Text = "Standard-Toolbar";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "&Ansicht speichern";
            this.saveToolStripButton.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "&Drucken";
            this.printToolStripButton.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "&Hilfe";
            // 
            // NavigationToolbar
            // 
            this.NavigationToolbar.AllowItemReorder = true;
            this.NavigationToolbar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NavigationToolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.NavigationToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomSceneBtn,
            this.ZoomSelectedBtn,
            this.toolStripSeparator6,
            this.ZoomInBtn,
            this.ZoomOutBtn,
            this.ZoomToWindowBtn,
            this.toolStripSeparator7,
            this.PointerBtn,
            this.PanBtn,
            this.RotateBtn,
            this.FreeLookBtn,
            this.toolStripSeparator8,
            this.FloorNavigationBtn,
            this.toolStripSeparator9,
            this.OrthoProjectionBtn,
            this.AntialiasingBtn,
            this.toolStripSeparator10,
            this.btnWalkForward,
            this.btnWalkBackward,
            this.btnWalkLeft,
            this.btnWalkRight});
            this.NavigationToolbar.Location = new System.Drawing.Point(256, 0);
            this.NavigationToolbar.Name = "NavigationToolbar";
            this.NavigationToolbar.Size = new System.Drawing.Size(410, 25);
            this.NavigationToolbar.TabIndex = 2;
            this.NavigationToolbar.Text = "Navigations-Toolbar";
            // 
            // ZoomSceneBtn
            // 
            this.ZoomSceneBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomSceneBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomSceneBtn.Image")));
            this.ZoomSceneBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomSceneBtn.Name = "ZoomSceneBtn";
            this.ZoomSceneBtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomSceneBtn.Text = "Zeige das gesamte Gebäude";
            // 
            // ZoomSelectedBtn
            // 
            this.ZoomSelectedBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomSelectedBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomSelectedBtn.Image")));
            this.ZoomSelectedBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomSelectedBtn.Name = "ZoomSelectedBtn";
            this.ZoomSelectedBtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomSelectedBtn.Text = "Zeige selektiertes Objekt";
            this.ZoomSelectedBtn.ToolTipText = "Zeige selektiertes Objekt";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ZoomInBtn
            // 
            this.ZoomInBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomInBtn.Image")));
            this.ZoomInBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomInBtn.Name = "ZoomInBtn";
            this.ZoomInBtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomInBtn.Text = "Vergrößern";
            // 
            // ZoomOutBtn
            // 
            this.ZoomOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomOutBtn.Image")));
            this.ZoomOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomOutBtn.Name = "ZoomOutBtn";
            this.ZoomOutBtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomOutBtn.Text = "Verkleinern";
            // 
            // ZoomToWindowBtn
            // 
            this.ZoomToWindowBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomToWindowBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomToWindowBtn.Image")));
            this.ZoomToWindowBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZoomToWindowBtn.Name = "ZoomToWindowBtn";
            this.ZoomToWindowBtn.Size = new System.Drawing.Size(23, 22);
            this.ZoomToWindowBtn.Text = "Zeige ausgewählten Bereich";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // PointerBtn
            // 
            this.PointerBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PointerBtn.Image = ((System.Drawing.Image)(resources.GetObject("PointerBtn.Image")));
            this.PointerBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PointerBtn.Name = "PointerBtn";
            this.PointerBtn.Size = new System.Drawing.Size(23, 22);
            this.PointerBtn.Text = "Selektieren";
            // 
            // PanBtn
            // 
            this.PanBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PanBtn.Image = ((System.Drawing.Image)(resources.GetObject("PanBtn.Image")));
            this.PanBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PanBtn.Name = "PanBtn";
            this.PanBtn.Size = new System.Drawing.Size(23, 22);
            this.PanBtn.Text = "Verschieben";
            // 
            // RotateBtn
            // 
            this.RotateBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RotateBtn.Image = ((System.Drawing.Image)(resources.GetObject("RotateBtn.Image")));
            this.RotateBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RotateBtn.Name = "RotateBtn";
            this.RotateBtn.Size = new System.Drawing.Size(23, 22);
            this.RotateBtn.Text = "Rotieren";
            // 
            // FreeLookBtn
            // 
            this.FreeLookBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FreeLookBtn.Image = ((System.Drawing.Image)(resources.GetObject("FreeLookBtn.Image")));
            this.FreeLookBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FreeLookBtn.Name = "FreeLookBtn";
            this.FreeLookBtn.Size = new System.Drawing.Size(23, 22);
            this.FreeLookBtn.Text = "Freier Blick";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // FloorNavigationBtn
            // 
            this.FloorNavigationBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FloorNavigationBtn.Image = ((System.Drawing.Image)(resources.GetObject("FloorNavigationBtn.Image")));
            this.FloorNavigationBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FloorNavigationBtn.Name = "FloorNavigationBtn";
            this.FloorNavigationBtn.Size = new System.Drawing.Size(23, 22);
            this.FloorNavigationBtn.Text = "Zeige Grundfläche";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // OrthoProjectionBtn
            // 
            this.OrthoProjectionBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OrthoProjectionBtn.Image = ((System.Drawing.Image)(resources.GetObject("OrthoProjectionBtn.Image")));
            this.OrthoProjectionBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OrthoProjectionBtn.Name = "OrthoProjectionBtn";
            this.OrthoProjectionBtn.Size = new System.Drawing.Size(23, 22);
            this.OrthoProjectionBtn.Text = "Orthogonale Projektion";
            // 
            // AntialiasingBtn
            // 
            this.AntialiasingBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AntialiasingBtn.Image = ((System.Drawing.Image)(resources.GetObject("AntialiasingBtn.Image")));
            this.AntialiasingBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AntialiasingBtn.Name = "AntialiasingBtn";
            this.AntialiasingBtn.Size = new System.Drawing.Size(23, 22);
            this.AntialiasingBtn.Text = "Treppeneffektglättung (Antialiasing)";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // btnWalkForward
            // 
            this.btnWalkForward.CheckOnClick = true;
            this.btnWalkForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWalkForward.Image = ((System.Drawing.Image)(resources.GetObject("btnWalkForward.Image")));
            this.btnWalkForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWalkForward.Name = "btnWalkForward";
            this.btnWalkForward.Size = new System.Drawing.Size(23, 22);
            this.btnWalkForward.Text = "Gehe nach vorn";
            this.btnWalkForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWalkForward_MouseDown);
            this.btnWalkForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnWalkForward_MouseUp);
            // 
            // btnWalkBackward
            // 
            this.btnWalkBackward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWalkBackward.Image = ((System.Drawing.Image)(resources.GetObject("btnWalkBackward.Image")));
            this.btnWalkBackward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWalkBackward.Name = "btnWalkBackward";
            this.btnWalkBackward.Size = new System.Drawing.Size(23, 22);
            this.btnWalkBackward.Text = "Gehe nach hinten";
            this.btnWalkBackward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWalkBackward_MouseDown);
            this.btnWalkBackward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnWalkBackward_MouseUp);
            // 
            // btnWalkLeft
            // 
            this.btnWalkLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWalkLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnWalkLeft.Image")));
            this.btnWalkLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWalkLeft.Name = "btnWalkLeft";
            this.btnWalkLeft.Size = new System.Drawing.Size(23, 22);
            this.btnWalkLeft.Text = "Gehe nach links";
            this.btnWalkLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWalkLeft_MouseDown);
            this.btnWalkLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnWalkLeft_MouseUp);
            // 
            // btnWalkRight
            // 
            this.btnWalkRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWalkRight.Image = ((System.Drawing.Image)(resources.GetObject("btnWalkRight.Image")));
            this.btnWalkRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWalkRight.Name = "btnWalkRight";
            this.btnWalkRight.Size = new System.Drawing.Size(23, 22);
            this.btnWalkRight.Text = "Gehe nach rechts";
            this.btnWalkRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWalkRight_MouseDown);
            this.btnWalkRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnWalkRight_MouseUp);
            // 
            // CameraViewAngleToolStrip
            // 
            this.CameraViewAngleToolStrip.AllowItemReorder = true;
            this.CameraViewAngleToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CameraViewAngleToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.CameraViewAngleToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CameraViewAngleTxt,
            this.CameraViewAngleTrackBar});
            this.CameraViewAngleToolStrip.Location = new System.Drawing.Point(807, 0);
            this.CameraViewAngleToolStrip.Name = "CameraViewAngleToolStrip";
            this.CameraViewAngleToolStrip.Size = new System.Drawing.Size(135, 25);
            this.CameraViewAngleToolStrip.TabIndex = 3;
            this.CameraViewAngleToolStrip.Text = "Blickwinkel der Kamera-Toolbar";
            // 
            // CameraViewAngleTxt
            // 
            this.CameraViewAngleTxt.AcceptsReturn = true;
            this.CameraViewAngleTxt.AutoSize = false;
            this.CameraViewAngleTxt.BackColor = System.Drawing.SystemColors.Window;
            this.CameraViewAngleTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CameraViewAngleTxt.Margin = new System.Windows.Forms.Padding(1);
            this.CameraViewAngleTxt.MaxLength = 5;
            this.CameraViewAngleTxt.Name = "CameraViewAngleTxt";
            this.CameraViewAngleTxt.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.CameraViewAngleTxt.Size = new System.Drawing.Size(30, 23);
            this.CameraViewAngleTxt.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CameraViewAngleTxt.ToolTipText = "Blickwinkel der Kamera";
            // 
            // CameraViewAngleTrackBar
            // 
            this.CameraViewAngleTrackBar.AutoSize = false;
            this.CameraViewAngleTrackBar.AutoToolTip = true;
            this.CameraViewAngleTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.CameraViewAngleTrackBar.Name = "CameraViewAngleTrackBar";
            this.CameraViewAngleTrackBar.Size = new System.Drawing.Size(60, 20);
            this.CameraViewAngleTrackBar.Text = "Blickwinkel der Kamera";
            this.CameraViewAngleTrackBar.ToolTipText = "Blickwinkel der Kamera";
            // 
            // CameraToolBar
            // 
            this.CameraToolBar.AllowItemReorder = true;
            this.CameraToolBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CameraToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.CameraToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelKamera,
            this.EyeZPositionTxt,
            this.toolStripLabelKameraUnit});
            this.CameraToolBar.Location = new System.Drawing.Point(666, 0);
            this.CameraToolBar.Name = "CameraToolBar";
            this.CameraToolBar.Size = new System.Drawing.Size(141, 25);
            this.CameraToolBar.TabIndex = 4;
            this.CameraToolBar.Text = "Kamerahöhe";
            // 
            // toolStripLabelKamera
            // 
            this.toolStripLabelKamera.Name = "toolStripLabelKamera";
            this.toolStripLabelKamera.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabelKamera.Text = "Kamerahöhe";
            // 
            // EyeZPositionTxt
            // 
            this.EyeZPositionTxt.Name = "EyeZPositionTxt";
            this.EyeZPositionTxt.Size = new System.Drawing.Size(35, 25);
            this.EyeZPositionTxt.TextChanged += new System.EventHandler(this.EyeZPositionChanged);
            // 
            // toolStripLabelKameraUnit
            // 
            this.toolStripLabelKameraUnit.Name = "toolStripLabelKameraUnit";
            this.toolStripLabelKameraUnit.Size = new System.Drawing.Size(18, 22);
            this.toolStripLabelKameraUnit.Text = "m";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "png";
            this.saveFileDialog.Filter = "PNG-Dateien|*.png";
            this.saveFileDialog.Title = "Ansicht speichern";
            // 
            // ViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 497);
            this.Controls.Add(this.MainToolStripContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewForm";
            this.Text = "3D Ansicht";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewForm_FormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Shown += new System.EventHandler(this.ViewForm_Shown);
            this.MainToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.MainToolStripContainer.BottomToolStripPanel.PerformLayout();
            this.MainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.MainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.MainToolStripContainer.ResumeLayout(false);
            this.MainToolStripContainer.PerformLayout();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.StandardToolbar.ResumeLayout(false);
            this.StandardToolbar.PerformLayout();
            this.NavigationToolbar.ResumeLayout(false);
            this.NavigationToolbar.PerformLayout();
            this.CameraViewAngleToolStrip.ResumeLayout(false);
            this.CameraViewAngleToolStrip.PerformLayout();
            this.CameraToolBar.ResumeLayout(false);
            this.CameraToolBar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls, assigned in `InitializeComponent`. Several are referenced by
        /// name in the constructor's `Tag` assignments and in the toolbar reset.
        /// </summary>
        private System.Windows.Forms.ToolStripContainer MainToolStripContainer;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem PrintMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStrip StandardToolbar;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem ViewMenuItemGroup;
        private System.Windows.Forms.ToolStripMenuItem ViewStandardToolbarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewNavigationToolbarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewStatusStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem SceneViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneFrontViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneRearViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneRightViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneLeftViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneTopViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SceneBottomViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItemGroup;
        private System.Windows.Forms.ToolStrip NavigationToolbar;
        private System.Windows.Forms.ToolStripButton ZoomSelectedBtn;
        private System.Windows.Forms.ToolStripButton ZoomInBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton ZoomOutBtn;
        private System.Windows.Forms.ToolStripButton ZoomToWindowBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton PanBtn;
        private System.Windows.Forms.ToolStripButton RotateBtn;
        private System.Windows.Forms.ToolStripButton FreeLookBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton OrthoProjectionBtn;
        private System.Windows.Forms.ToolStripButton PointerBtn;
        private System.Windows.Forms.ToolStripButton ZoomSceneBtn;
        private System.Windows.Forms.StatusStrip MainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel MainStatusBarLabel;
        private System.Windows.Forms.ToolStripButton FloorNavigationBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton AntialiasingBtn;
        private System.Windows.Forms.ToolStrip CameraViewAngleToolStrip;
        private System.Windows.Forms.ToolStripTextBox CameraViewAngleTxt;
        private SolidKit.Forms.ToolStripTrackBarItem CameraViewAngleTrackBar;
        private System.Windows.Forms.ToolStripMenuItem ViewCameraViewAngleToolbarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplayCoordinateSystemAxesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplaySelectedObjectsCenterPointsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplaySelectedObjectBoundingBoxesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplayCoordinateSystemOriginLocationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FullScreenMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem DisplaySelectedObjectsMeasuresMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStrip CameraToolBar;
        private System.Windows.Forms.ToolStripLabel toolStripLabelKameraUnit;
        private System.Windows.Forms.ToolStripMenuItem aktualisierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardAnsichtWiederherstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton btnWalkForward;
        private System.Windows.Forms.ToolStripButton btnWalkBackward;
        private System.Windows.Forms.ToolStripButton btnWalkLeft;
        private System.Windows.Forms.ToolStripButton btnWalkRight;
        private System.Windows.Forms.ToolStripLabel toolStripLabelKamera;
        private System.Windows.Forms.ToolStripTextBox EyeZPositionTxt;

        #region Printing
        /// <summary>
        /// Prints the visible area on the default print device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintMenuItem_Click(object sender, System.EventArgs e)
        {
            // Lets the user pick the printer and its settings; cancelling prints nothing.
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The document is disposed after `Print` returns; `Print` raises `PrintPage`
                // during the call.
                using (PrintDocument doc = new PrintDocument())
                {
                    doc.PrinterSettings = dialog.PrinterSettings;
                    // Only one page handler is attached and it never sets `HasMorePages`, so the
                    // job always has exactly one page.
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                    doc.Print();
                }
            }
        }

        /// <summary>
        /// Prints the visible area (without the caption and the toolbar buttons) on a paper.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Renders the scene and its overlay onto the printer's `Graphics`, using the same
                // draw handlers as the screen view.
                Main3DView.Print(
                    e.Graphics,
                    Main3DView.DrawSceneHandler,
                    Main3DView.DrawSceneOverlayHandler,
                    Control3D.PrintScale.PrintAsIs);
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                MessageBox.Show("Fehler beim Drucken: " + ex.Message);
            }
        }
        #endregion Printing
    }

}

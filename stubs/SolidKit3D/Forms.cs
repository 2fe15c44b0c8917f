// Stand-in for the SolidKit 3D library's viewer framework (SolidKit3D.dll, namespace SolidKit.Forms): the viewer form,
// its 3D control with named scene views, camera, floor plane and display settings, the tool-strip settings and the
// track bar item that 225's ViewForm uses, written from its calls. There is no OpenGL here: the control keeps the
// camera and the scene views but renders nothing (its paint and print passes call the form's draw handlers, whose
// OpenGL calls do nothing); a screenshot is the control's own picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using Point = SolidKit3D.Point;
using System.Linq;
using System.Windows.Forms;
using SolidKit3D;

namespace SolidKit3D
{
    /// <summary>A plane: the points p with Normal · p = D.</summary>
    public class Plane
    {
        public Plane(ref Vector normal, float d)
        {
            Normal = normal;
            D = d;
        }

        public Vector Normal { get; }
        public float D { get; }
    }

    public partial struct Vector
    {
        public static Vector operator -(Vector v) => new Vector(-v.x, -v.y, -v.z);
    }

    public partial class ObjectPosInfo
    {
        /// <summary>The radius of the sphere round the object's origin that holds its shape.</summary>
        public float BoundingSphereRadius;
    }

    /// <summary>An axis-parallel box; the default value is empty.</summary>
    public struct BoundingBox
    {
        private bool _IsSet;
        private Point _Min, _Max;

        public static BoundingBox Empty => new BoundingBox();

        public void Add(Point p)
        {
            if (!_IsSet)
            {
                _Min = _Max = p;
                _IsSet = true;
                return;
            }
            _Min = new Point(Math.Min(_Min.x, p.x), Math.Min(_Min.y, p.y), Math.Min(_Min.z, p.z));
            _Max = new Point(Math.Max(_Max.x, p.x), Math.Max(_Max.y, p.y), Math.Max(_Max.z, p.z));
        }

        public void Add(Shape shape)
        {
            foreach (var p in shape.Points) Add(p);
        }

        /// <summary>Adds an object's bounding sphere at its position.</summary>
        public void Add(ObjectPosInfo position)
        {
            var t = position.Translation;
            var r = position.BoundingSphereRadius;
            Add(new Point(t.x - r, t.y - r, t.z - r));
            Add(new Point(t.x + r, t.y + r, t.z + r));
        }

        public Point Center => new Point((_Min.x + _Max.x) / 2, (_Min.y + _Max.y) / 2, (_Min.z + _Max.z) / 2);

        /// <summary>Half the diagonal; 0 for an empty box.</summary>
        public float BoundingSphereRadius()
        {
            if (!_IsSet) return 0;
            float dx = _Max.x - _Min.x, dy = _Max.y - _Min.y, dz = _Max.z - _Min.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz) / 2;
        }
    }
}

namespace SolidKit.Forms
{
    /// <summary>OpenGL's render-mode query; there is no OpenGL context here, so the mode is always GL_RENDER.</summary>
    public static class OpenGL
    {
        public const int GL_RENDER_MODE = 0x0C40;
        public const int GL_RENDER = 0x1C00;
        public const int GL_SELECT = 0x1C02;

        /// <summary>
        /// In OpenGL, glGetIntegerv writes the current value of whatever state is asked for, so
        /// GL_RENDER_MODE gives GL_SELECT while selection is running. This stub gives GL_RENDER for
        /// that query on every call, so code that checks for GL_SELECT never sees it, and it gives
        /// 0 for any other name.
        /// </summary>
        public static void glGetIntegerv(int pname, out int value) => value = pname == GL_RENDER_MODE ? GL_RENDER : 0;
    }

    /// <summary>A camera: where the eye stands, what it looks at and which way is up.</summary>
    public class Camera
    {
        public Point Eye;
        public Point Target;
        public Vector Up;
    }

    public class ObjectEditOptions
    {
        [Flags]
        public enum Flags
        {
            None = 0,
            ConstrainPan = 1
        }

        public Flags Options { get; set; }

        public SolidKit3D.Plane PanPlane { get; private set; }

        public void LockPanToPlane(SolidKit3D.Plane plane)
        {
            PanPlane = plane;
            Options |= Flags.ConstrainPan;
        }
    }

    public class FloorPlaneDisplayInfo
    {
        public SolidKit3D.Plane FloorPlane { get; set; }
        public Point FloorCenterPoint { get; set; }
        public float FloorSize { get; set; }
        public float BorderRoundRadius { get; set; }
        public float BorderWidth { get; set; }
    }

    /// <summary>The 3D view: named scene views, the camera and the display settings.</summary>
    public class Control3D : UserControl
    {
        public enum Antialiasing { None, Highest, Extreme }

        [Flags]
        public enum RenderEndDisplayOptions
        {
            None = 0,
            AntialiasingOn = 1,
            SceneBoundingBox = 2,
            SceneMeasurements = 4,
            SackTransp = 8
        }

        public enum MouseInteractionMode { Select, MouseRotate }

        public enum PrintScale { PrintAsIs }

        public delegate void DrawSceneDelegate(Control3D view);

        public delegate bool CameraPosChangeCallbackDelegate(Camera oldPosition, Camera newPosition);

        public class Settings
        {
            public Antialiasing AntialiasingQuality { get; set; }
            public RenderEndDisplayOptions DisplayOptions { get; set; }
        }

        public static Settings DefaultSettings { get; } = new Settings();

        private readonly Dictionary<string, Camera> _SceneViews = new Dictionary<string, Camera>();
        private Camera _Camera = new Camera { Eye = new Point(0, -10, 1.7f), Up = Vector.ZAxis };
        private bool _FloorNavigation = true;

        public Control3D()
        {
            AntialiasingQuality = DefaultSettings.AntialiasingQuality;
            DisplayOptions = DefaultSettings.DisplayOptions;
        }

        public DrawSceneDelegate DrawSceneHandler { get; set; }
        public DrawSceneDelegate DrawSceneOverlayHandler { get; set; }
        public CameraPosChangeCallbackDelegate CameraPosChangeCallback { get; set; }
        public BoundingBox SceneBoundingBoxInfo { get; set; }
        public FloorPlaneDisplayInfo FloorPlaneDisplayInfo { get; } = new FloorPlaneDisplayInfo();
        public MouseInteractionMode InteractionMode { get; set; } = MouseInteractionMode.MouseRotate;
        public RenderEndDisplayOptions DisplayOptions { get; set; }
        public Antialiasing AntialiasingQuality { get; set; }
        public bool OrthoProjection { get; set; }
        public float VerticalViewAngle { get; set; } = 50;

        public event EventHandler FloorNavigationModeChanged;

        public bool FloorNavigation
        {
            get { return _FloorNavigation; }
            set
            {
                if (_FloorNavigation == value) return;
                _FloorNavigation = value;
                FloorNavigationModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Point EyePosition
        {
            get { return _Camera.Eye; }
            set { MoveCamera(new Camera { Eye = value, Target = _Camera.Target, Up = _Camera.Up }); }
        }

        public void SetupSceneView(string name, Point eye, Point target, Vector up) =>
            _SceneViews[name] = new Camera { Eye = eye, Target = target, Up = up };

        public void RemoveSceneView(string name) => _SceneViews.Remove(name);

        public void ApplySceneView(string name)
        {
            Camera view;
            if (_SceneViews.TryGetValue(name, out view))
            {
                MoveCamera(new Camera { Eye = view.Eye, Target = view.Target, Up = view.Up });
            }
        }

        /// <summary>Moves the eye along its line of sight until the scene's bounding sphere fills the vertical view angle.</summary>
        public void FitSceneToView()
        {
            var radius = SceneBoundingBoxInfo.BoundingSphereRadius();
            if (radius <= 0) return;
            var center = SceneBoundingBoxInfo.Center;
            float dx = _Camera.Eye.x - center.x, dy = _Camera.Eye.y - center.y, dz = _Camera.Eye.z - center.z;
            var length = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (length == 0) return;
            var distance = radius / (float)Math.Sin(VerticalViewAngle * Math.PI / 360);
            var eye = new Point(center.x + dx / length * distance, center.y + dy / length * distance, center.z + dz / length * distance);
            MoveCamera(new Camera { Eye = eye, Target = center, Up = _Camera.Up });
        }

        private void MoveCamera(Camera camera)
        {
            if (CameraPosChangeCallback == null || CameraPosChangeCallback(_Camera, camera))
            {
                _Camera = camera;
                Invalidate();
            }
        }

        /// <summary>Saves the control's picture as an image file.</summary>
        public bool SaveScreenShot(string fileName, bool withOverlay)
        {
            try
            {
                using (var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
                {
                    DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Print(Graphics graphics, DrawSceneDelegate drawScene, DrawSceneDelegate drawOverlay, PrintScale scale)
        {
            drawScene?.Invoke(this);
            drawOverlay?.Invoke(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawSceneHandler?.Invoke(this);
            DrawSceneOverlayHandler?.Invoke(this);
        }
    }

    /// <summary>The viewer's main form: the 3D view in the content panel of the form's tool-strip container.</summary>
    public class Main3DViewForm : Form
    {
        public Main3DViewForm()
        {
            Main3DView = new Control3D { Dock = DockStyle.Fill };
            Main3DView.DrawSceneHandler = DrawScene;
        }

        public Control3D Main3DView { get; }

        /// <summary>When set, the tool strips' places are restored on load and saved on close (in ApplicationSettings).</summary>
        public bool RestoreAndSaveToolStripsOnLoadAndClose { get; set; }

        protected ToolStripContainer MainFormToolStripContainer => Controls.OfType<ToolStripContainer>().FirstOrDefault();

        protected virtual void DrawScene(Control3D view)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            var container = MainFormToolStripContainer;
            (container != null ? container.ContentPanel.Controls : Controls).Add(Main3DView);
            if (RestoreAndSaveToolStripsOnLoadAndClose && container != null && ApplicationSettings.Current.MainFormsToolStripsState != null)
            {
                ApplicationSettings.Current.RestoreToolStripsState(container);
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (RestoreAndSaveToolStripsOnLoadAndClose && MainFormToolStripContainer != null)
            {
                ApplicationSettings.Current.SaveToolStripsState(MainFormToolStripContainer);
            }
        }
    }

    /// <summary>The viewer's settings of this run: the places of the tool strips and the display settings.</summary>
    public class ApplicationSettings
    {
        public class ToolStripsState
        {
            public class ToolStripState
            {
                public ToolStripState(ToolStrip toolStrip)
                {
                    ToolStrip = toolStrip;
                    Location = toolStrip.Location;
                    Visible = toolStrip.Visible;
                }

                public ToolStrip ToolStrip { get; }
                public System.Drawing.Point Location { get; set; }
                public bool Visible { get; set; }
            }

            public List<ToolStripState> TopToolStrips { get; } = new List<ToolStripState>();
            public List<ToolStripState> BottomToolStrips { get; } = new List<ToolStripState>();
            public List<ToolStripState> LeftToolStrips { get; } = new List<ToolStripState>();
            public List<ToolStripState> RightToolStrips { get; } = new List<ToolStripState>();
        }

        public static ApplicationSettings Current { get; } = new ApplicationSettings();

        public ToolStripsState MainFormsToolStripsState { get; private set; }
        public Control3D.MouseInteractionMode InteractionMode { get; set; }
        public Control3D.RenderEndDisplayOptions DisplayOptions { get; set; }
        public Control3D.Antialiasing AntialiasingQuality { get; set; }
        public bool OrthoProjection { get; set; }
        public bool FloorNavigation { get; set; }
        public float VerticalViewAngle { get; set; }
        public List<string> HiddenToolbarButtons { get; } = new List<string>();

        public void SaveToolStripsState(ToolStripContainer container)
        {
            var state = new ToolStripsState();
            state.TopToolStrips.AddRange(container.TopToolStripPanel.Controls.OfType<ToolStrip>().Select(t => new ToolStripsState.ToolStripState(t)));
            state.BottomToolStrips.AddRange(container.BottomToolStripPanel.Controls.OfType<ToolStrip>().Select(t => new ToolStripsState.ToolStripState(t)));
            state.LeftToolStrips.AddRange(container.LeftToolStripPanel.Controls.OfType<ToolStrip>().Select(t => new ToolStripsState.ToolStripState(t)));
            state.RightToolStrips.AddRange(container.RightToolStripPanel.Controls.OfType<ToolStrip>().Select(t => new ToolStripsState.ToolStripState(t)));
            MainFormsToolStripsState = state;
        }

        /// <summary>Puts each recorded strip into its panel at its place, shown or hidden as recorded.</summary>
        public void RestoreToolStripsState(ToolStripContainer container)
        {
            var state = MainFormsToolStripsState;
            if (state == null) return;
            Restore(container.TopToolStripPanel, state.TopToolStrips);
            Restore(container.BottomToolStripPanel, state.BottomToolStrips);
            Restore(container.LeftToolStripPanel, state.LeftToolStrips);
            Restore(container.RightToolStripPanel, state.RightToolStrips);
        }

        private static void Restore(ToolStripPanel panel, List<ToolStripsState.ToolStripState> states)
        {
            foreach (var s in states)
            {
                panel.Join(s.ToolStrip, s.Location);
                s.ToolStrip.Visible = s.Visible;
            }
        }
    }

    /// <summary>A track bar in a tool strip.</summary>
    public class ToolStripTrackBarItem : ToolStripControlHost
    {
        public ToolStripTrackBarItem() : base(new TrackBar { TickStyle = TickStyle.None })
        {
        }
    }
}

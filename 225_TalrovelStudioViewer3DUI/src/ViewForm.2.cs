/*
 * Renders a 3D view of a set of Entity3DBase objects and keeps that view's floor box, default
 * height and standard camera presets in step. The floor extents in Main3DView.Floor are shared
 * state: the size, centre and box properties read them, and BoundBlock and DefaultZ write them.
 * The camera presets are computed from the box when they are rebuilt, so later changes to the box
 * do not move them. DrawScene draws the ceiling and the floor, then each visible entity in
 * composition order, styled by its filter state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolidKit.Forms;
using System.Drawing;
using System.Windows.Forms;
using Teigha.Geometry;
using System.Drawing.Drawing2D;
using SolidKit3D;
using OpenTK;
using SolidKit.Geometry;
using SolidKit.Misc;
using SolidKit.Resources;
using Talrovel.Studio.Engine.Site;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Talrovel.Studio.Viewer3D.Model.Entities.EntityModelMappings;
using Talrovel.Studio.CadApi.Entities;

namespace Talrovel.Studio.Viewer3D.UI
{
    public class ViewForm : Main3DViewForm
    {
        #region Refreshing event
        internal event EventHandler Refreshing;

        /// <summary>
        /// Raises Refreshing with this form as sender and empty event arguments, and does nothing
        /// when no handler is attached.
        /// </summary>
        internal void OnRefreshing()
        {
            if (this.Refreshing != null)
                this.Refreshing(this, EventArgs.Empty);
        }
        #endregion

        #region Properties
        /// <summary>
        /// DrawScene reads this sequence on each redraw; when it is null, only the ceiling and the
        /// floor are drawn.
        /// </summary>
        public IEnumerable<Entity3DBase> Entities
        {
            get;
            set;
        }

        /// <summary>
        /// Largest of -minX, maxX, -minY and maxY, the floor's farthest reach from the origin along
        /// X or Y; for example minX -3, maxX 10, minY -12 and maxY 4 give 12.
        /// </summary>
        private float Floorsize
        {
            get
            {
                return Math.Max(Math.Max(Math.Max(-this.Main3DView.Floor.minX, this.Main3DView.Floor.maxX),
                                    -this.Main3DView.Floor.minY),this.Main3DView.Floor.maxY);
            }
        }

        /// <summary>
        /// Midpoint of the floor box on each axis; for example X from -3 to 10 gives 3.5.
        /// </summary>
        private SolidKit3D.Point CenterPointAsSolidPoint
        {
            get
            {
                return new SolidKit3D.Point(
                    (this.Main3DView.Floor.maxX + this.Main3DView.Floor.minX) / 2,
                    (this.Main3DView.Floor.maxY + this.Main3DView.Floor.minY) / 2,
                    (this.Main3DView.Floor.minZ + this.Main3DView.Floor.maxZ) / 2);
            }
        }

        private float _defaultZ;
        public float DefaultZ
        {
            get
            {
                return this._defaultZ;
            }
            set
            {
                // The chained assignment also stores the value as the floor's CurrentZ, so the
                // field and the floor stay equal.
                this._defaultZ = this.Main3DView.Floor.CurrentZ = value;
            }
        }

        public float MaxZ
        {
            get
            {
                return this.Main3DView.Floor.maxZ;
            }
        }

        public float MinZ
        {
            get
            {
                return this.Main3DView.Floor.minZ;
            }
        }

        public BoundBlock3d BoundBlock
        {
            get
            {
                return new BoundBlock3d(new Point3d(this.Main3DView.Floor.minX, this.Main3DView.Floor.minY, this.Main3DView.Floor.minZ),
                    new Point3d(this.Main3DView.Floor.maxX, this.Main3DView.Floor.maxY, this.Main3DView.Floor.maxZ));
            }
            // Narrows each double coordinate to float, so the getter can return values that differ
            // slightly from the ones set.
            set
            {
                this.Main3DView.Floor.minX = (float)value.MinPoint.X;
                this.Main3DView.Floor.minY = (float)value.MinPoint.Y;
                this.Main3DView.Floor.minZ = (float)value.MinPoint.Z;
                this.Main3DView.Floor.maxX = (float)value.MaxPoint.X;
                this.Main3DView.Floor.maxY = (float)value.MaxPoint.Y;
                this.Main3DView.Floor.maxZ = (float)value.MaxPoint.Z;
            }
        }
        #endregion

        #region Methods

        #region Scene Views
        /// <summary>
        /// The clear step runs first because it empties the descriptions of views 0 to 4; running
        /// it after the define step would blank them again.
        /// </summary>
        private void AktualisiereSceneViews()
        {
            this.ClearStandardSceneViews();
            this.StandardSceneViewsDefinieren();
        }

        private void ClearStandardSceneViews()
        {
            //Remove Standard Scene Views
            while (this.Main3DView.CountSceneView() > 5)
            {
                // Always removes index 5, so later views shift down until only the first five
                // remain.
                this.Main3DView.RemoveSceneView(5);
            }

            this.currentViewNum = 5; //maximal 9 derzeit

            //Beschreibung der Sceneviews leeren
            for (int i = 0; i < 5; i++)
                this.Main3DView.getSceneView(i).description = "";
        }

        private void StandardSceneViewsDefinieren()
        {
            // Each camera is offset from the floor's centre by multiples of floorsize and looks
            // back at that centre. For example, with floorsize 12 and centre (0,0,0), the default
            // camera sits at (36,-48,72).
            float floorsize = this.Floorsize;
            var centerpoint = this.CenterPointAsSolidPoint;

            //Default
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x + 3 * floorsize,
                centerpoint.y - 4 * floorsize, centerpoint.z + 6 * floorsize, centerpoint.x, 
                centerpoint.y, centerpoint.z), "default", 0);
            //Top
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x, centerpoint.y, centerpoint.z
                + 2 * floorsize, centerpoint.x, centerpoint.y, centerpoint.z), "Top", 1);

            //Front
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x, centerpoint.y - floorsize,
                centerpoint.z, centerpoint.x, centerpoint.y, centerpoint.z), "Front", 2);

            //Rear  
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x, centerpoint.y + floorsize,
                centerpoint.z, centerpoint.x, centerpoint.y, centerpoint.z), "Rear", 3);

            //right 
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x + floorsize, centerpoint.y, 
                centerpoint.z, centerpoint.x, centerpoint.y, centerpoint.z), "Right", 4);

            //left
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x - floorsize, centerpoint.y,
                centerpoint.z, centerpoint.x, centerpoint.y, centerpoint.z), "left", 5);

            //Bottom
            this.Main3DView.ChangeSceneView(new Camera(centerpoint.x, centerpoint.y, centerpoint.z 
                - 2 * floorsize, centerpoint.x + 0.1f, centerpoint.y, centerpoint.z), "Bottom", 6);
        }

        private void SetUpSceneViews()
        {
        }
        #endregion

        private void OnLoad(object sender, EventArgs e)
        {
            SetUpSceneViews();
        }
        #endregion

        private void SetZPositionControl()
        {
        }
        #region Control3D override

        public bool CameraPosChangeCallbackProc(SolidKit3D.Camera oldPosition, SolidKit3D.Camera newPosition)
        {
            // Returns true for every pair of old and new camera positions.
            return true;
        }

        public void InitializeApplicationData()
        {
            this.SetUpSceneViews();
        }

        protected override void DrawScene(Control3D view)
        {
            view.DrawCeiling();
            view.DrawFloor();

            //Zeichnet die 3D Joints in den ViewPort
            if (this.Entities!=null && 0 < this.Entities.Count())
            {
                // Ascending CompositionIndex means that entities with higher indices are drawn
                // later, on top of earlier ones.
                this.Entities.Where(e => e.IsVisible)
                    .OrderBy(e=>e.CompositionIndex).ForEach(e=>{

                        // Each draw runs through the GL control's Invoke, which executes it
                        // synchronously on the thread that owns the control.
                        view.glControl1.Invoke((Action)(()=>{
                            // Each filter value passes its own width and colour arguments; any
                            // FilterState that is not listed here draws nothing.
                            switch (e.FilterState)
                            {
                                case Model.Entities.Entity3DBase.Filter.NoPaint:
                                    e.DrawEntityToControl3D(view);
                                    break;
                                case Model.Entities.Entity3DBase.Filter.PaintAsBackground:

                                    // Passes 1f, true and the background colour.
                                    e.DrawEntityToControl3D(view, 1f, true, 
                                        Model.Entities.Entity3DBase.Filter.PaintAsBackground.BackgroundColor());
                                    break;
                                case Model.Entities.Entity3DBase.Filter.PaintHot:

                                    // Passes 10f, false and the hot colour.
                                    e.DrawEntityToControl3D(view, 10f, false, 
                                        Model.Entities.Entity3DBase.Filter.PaintAsBackground.HotColor());
                                    break;
                            }
                        }));

                });


            }
        }

        #endregion
    }
}

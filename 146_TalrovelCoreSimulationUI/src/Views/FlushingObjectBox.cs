/*
 * Shows each flushing object of a FlushingSystem as a painted card in a list box. Assigning
 * FlushingSystem binds the object list as DataSource and subscribes to the system's DataChange
 * event, which repaints the box. OnPaint draws every row from TopIndex through InternalDrawItem,
 * which reads the object at the same index from FlushingObjects, so Items and FlushingObjects must
 * stay in the same order. Clicking stops the system's animation, and a selection change pushes the
 * selected object back to the system through SetFlowpathData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.UI.Extensions;
using Talrovel.Core.Simulation.UI.Properties;
using Talrovel.Core.Simulation.Tools;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// ListBox showing the defintion of 
    /// the FlushSystem
    /// </summary>
    public class FlushingObjectBox : ListBox
    {
        

        /// <summary>
        /// The bound system; null means nothing is drawn and DataSource is cleared.
        /// </summary>
        private FlushingSystem _forceflowBase;
        private IContainer components;
        private ImageList imageList;

        /// <summary>
        /// Shared body font for every card, created once and released in Dispose.
        /// </summary>
        readonly Font _internalFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);


        private Color _cellEndColor = Color.Silver;
        private Color _cellStartColor = Color.White;
        private Color _headerColor = Color.Beige;
        private Color _selectedColor = Color.Green;
        

        /// <summary>
        /// New ListBox
        /// </summary>
        public FlushingObjectBox()
        {
            InitializeComponent();
            // With UserPaint and AllPaintingInWmPaint the whole box is painted in OnPaint, and
            // double buffering avoids flicker when Refresh repaints every card.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // OwnerDrawFixed gives every item the same ItemHeight, which InternalDrawItem relies
            // on to place a row at (index - TopIndex) * ItemHeight.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            
        }


        /// <summary>
        /// Gets or sets the cell end color.
        /// </summary>
        [Category("Appearance")]
        public Color CellEndColor
        {
            get { return _cellEndColor; }
            set
            {
                _cellEndColor = value;
                // Invalidate queues a repaint so the new gradient colour shows without waiting for
                // a data change.
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the cell start color.
        /// </summary>
        [Category("Appearance")]
        public Color CellStartColor
        {
            get { return _cellStartColor; }
            set
            {
                _cellStartColor = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Gets or sets the flushing system.
        /// </summary>
        public FlushingSystem FlushingSystem
        {
            get { return _forceflowBase; }
            set
            {
                // Reassigning the same system is ignored, so the handler is never subscribed
                // twice.
                if (value != _forceflowBase)
                {
                    if (_forceflowBase != null)
                    {
                        // The old system is unhooked first so its later data changes no longer
                        // repaint this box.
                        _forceflowBase.DataChange -= DataChange;
                    }
                    _forceflowBase = value;
                    if (_forceflowBase != null)
                    {
                        // Binding FlushingObjects as DataSource keeps Items index-aligned with the
                        // list that InternalDrawItem indexes into.
                        this.DataSource = _forceflowBase.FlushingObjects;
                        _forceflowBase.DataChange += DataChange;
                    }
                    else
                    {
                        this.DataSource = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the header color.
        /// </summary>
        [Category("Appearance")]
        public Color HeaderColor
        {
            get { return _headerColor; }
            set
            {
                _headerColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the selected color.
        /// </summary>
        [Category("Appearance")]
        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Signalate changes of data and refreshes the display
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void DataChange(object sender, EventArgs e)
        {
            // DataChange can be raised on a non-UI thread; Invoke re-enters this method on the
            // control's thread before Refresh touches the window.
            if (InvokeRequired)
            {
                Invoke(new Events.DataChangeEventHandler(DataChange), sender, e);
                return;
            }
            Refresh();
        }

      
        /// <summary>
        /// Select the FlushingObject containing the flowpath
        /// </summary>
        /// <param name="flowpath">flowpath to search</param>
        public void SelectFlowpathObject(Flowpath flowpath)
        {
            // Selects the first object whose flowpath list contains the flowpath, which raises
            // OnSelectedIndexChanged; if no object contains it, the selection stays as it was.
            foreach (FlushingObject flushingObject in Items)
            {
                if (flushingObject.FlushingObjectFlowpathes.IndexOf(flowpath) != -1)
                {
                    SelectedItem = flushingObject;
                    return;
                }
            }
        }


        #region protected methods

        /// <summary>
        /// Drawing the item.
        /// </summary>
        /// <param name="index">index of flushinsystem</param>
        /// <param name="e">draw eventargs</param>
        protected void InternalDrawItem(int index, PaintEventArgs e)
        {
            // Index -1 is the list box's "no item" value; drawing is skipped then, and also when
            // no system is bound.
            if ((_forceflowBase == null) || (index == -1)) return;
            Graphics g = e.Graphics;
            // Row rectangle relative to the scrolled top, e.g. ItemHeight 100, TopIndex 2, index 4
            // gives y = 200.
            Rectangle rc = new Rectangle(0, (index - TopIndex) * ItemHeight, ClientRectangle.Width, ItemHeight);
            FlushingObject obj = _forceflowBase.FlushingObjects[index];

            Brush drawingBrush = new SolidBrush(ForeColor);
            Brush gradientBrush = new LinearGradientBrush(rc, _cellStartColor, _cellEndColor, LinearGradientMode.Horizontal);


            g.FillRectangle(gradientBrush, rc);
            gradientBrush.Dispose();
            g.DrawRectangle(Pens.Gray, rc);

            // A fixed 20-pixel header band across the top of the card, holding the number box and
            // the flowpath list.
            Rectangle headerRect = new Rectangle(rc.Left, rc.Top, rc.Width, 20);
            using (Brush headerBrush = new SolidBrush(_headerColor))
                g.FillRectangle(headerBrush, headerRect);
            g.DrawRectangle(Pens.Gray, headerRect);

            // Cards are numbered from 1, so index 0 shows "1".
            string s = (index + 1).ToString();

            
            g.FillRectangle(Brushes.Black, rc.Left, rc.Top, 35, 20);
            Font nFont = new Font(_internalFont.FontFamily, 12.0f, FontStyle.Bold);

            SizeF sizeF = g.MeasureString(s, nFont);
            // Right-aligns the number inside the black 35-pixel box by subtracting its measured
            // width from x = 34.
            g.DrawString(s, nFont, Brushes.White, rc.Left + 34 - sizeF.Width, rc.Top + 1);
            nFont.Dispose();

            s =string.Empty;
            // Joins the flowpath ids with a trailing separator, e.g. ids 3 and 7 give "3; 7; ",
            // which is then placed into the resource format string.
            foreach (Flowpath flowpath in obj.FlushingObjectFlowpathes)
            {
                s = s + flowpath.Id + "; ";
            }

            g.DrawString(string.Format(Resources.FlushingObjectBox_Flowpathes, s), _internalFont,
                        drawingBrush, rc.Left + 40, rc.Top + 4);

            // Line spacing for the three value rows below the header; with a font height of 16 the
            // rows sit at y offsets 24, 48 and 72.
            int leading = _internalFont.Height + 8;
            int transY = 24;
            g.DrawString(Resources.FlushingObjectBox_Volume, _internalFont,
                        drawingBrush, rc.Left + 40, rc.Top + transY);


            // Volume shows "-" before the animation starts, the running CurrentVolume while it
            // runs, and Spülvolumen once complete.
            switch (obj.AnimationState)
            {
                case AnimationState.None:
                    s = "-";
                    break;
                case AnimationState.Running:
                    s = VolumenLtrGlobalizer.Global.GetDisplayString(obj.CurrentVolume);
                    break;
                case AnimationState.Complete:
                    s = VolumenLtrGlobalizer.Global.GetDisplayString(obj.Spülvolumen);
                    break;
            }

            // Values are right-aligned by subtracting their measured width from a fixed x offset.
            sizeF = g.MeasureString(s, _internalFont);
            g.DrawString(s, _internalFont,
                       drawingBrush, rc.Left + 220 - sizeF.Width, rc.Top + transY);

            g.DrawString(Resources.FlushingObjectBox_VolumetricFlow, _internalFont,
                    drawingBrush, rc.Left + 40, rc.Top + transY + leading);
            s = VolumenstromLsGlobalizer.Global.GetDisplayString(obj.Vs);

            sizeF = g.MeasureString(s, _internalFont);
            g.DrawString(s, _internalFont,
                       drawingBrush, rc.Left + 220 - sizeF.Width, rc.Top + transY + leading);

            g.DrawString(Resources.FlushingObjectBox_Time, _internalFont,
                   drawingBrush, rc.Left + 40, rc.Top + transY + 2 * leading);

            switch (obj.AnimationState)
            {
                case AnimationState.None:
                    s = "-";
                    break;
                case AnimationState.Running:
                    s = TimeConverter.ConvertToString(obj.CurrentTime);
                    break;
                case AnimationState.Complete:
                    s = TimeConverter.ConvertToString(obj.FlushingTime);
                    break;
            }
            sizeF = g.MeasureString(s, _internalFont);
            g.DrawString(s, _internalFont,
                       drawingBrush, (rc.Left + 230) - sizeF.Width, rc.Top + transY + 2 * leading);


            drawingBrush.Dispose();
            // Selects the status image: 0 for None, 1 for Running, 2 for Complete, matching the
            // order the images are added in InitializeComponent.
            int index2 = -1;
            // A 5-pixel progress bar 10 pixels above the card bottom, inset 40 on the left and 5
            // on the right.
            Rectangle prog = new Rectangle(rc.Left + 40, rc.Bottom - 10, rc.Width - 40 - 5, 5);
            Rectangle target = Rectangle.Empty;
                 
            switch (obj.AnimationState)
            {
                case AnimationState.None:
                    {
                        index2 = 0;
                        break;
                    }
                case AnimationState.Running:
                    {
                        index2 = 1;
                        // When FlushingTime or CurrentTime is zero the product is 0, so no fill is
                        // drawn and FlushingTime of zero never reaches the division.
                        if ((obj.FlushingTime*obj.CurrentTime) > 0)
                        {
                            // Fill width scales with elapsed time, e.g. bar width 200,
                            // FlushingTime 50, CurrentTime 10 gives 200 / 50 * 10 = 40 pixels.
                            target = new Rectangle(prog.Left, prog.Top, (int) (prog.Width/obj.FlushingTime*obj.CurrentTime), 5);
                        }
                        break;
                    }
                case AnimationState.Complete:
                    {
                        index2 = 2;
                        target = prog;
                        break;
                    }

            }
            if (index2 != -1)
            {
                g.DrawImageSafe(imageList.Images[index2], rc.Left + 9, rc.Top + 40);
            }

            g.FillRectangle(Brushes.White, prog);
            // Rectangle.Empty means no fill: the animation has not started, or it is running with
            // zero time.
            if (target != Rectangle.Empty)
            {
                g.FillRectangle(Brushes.LightGreen, target);
            }
            g.DrawRectangle(Pens.Black, prog);


            if (SelectedIndex == index)
            {
                // A translucent overlay, alpha 50 of 255, tints the selected card while keeping
                // its content readable.
                Brush br = new SolidBrush(Color.FromArgb(50, _selectedColor));
                g.FillRectangle(br, rc);
                br.Dispose();
                // The dotted focus frame is inset by 2 pixels and only drawn while the box has
                // keyboard focus.
                if (Focused)
                {
                    Pen p = new Pen(Color.Black);
                    p.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(p, rc.Left + 2, rc.Top + 2, rc.Width - 4, rc.Height - 4);
                    p.Dispose();
                }
            }
        }
        #endregion

        #region overrriden methods

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.ListBox.MouseDown"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.MouseEventArgs"></see> that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_forceflowBase != null)
            {
                // Any running animation is stopped before the base class handles the click and
                // changes the selection.
                _forceflowBase.StopAnimation();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.ListBox.Paint"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Rows start at TopIndex because rows scrolled above the top would get negative
            // positions.
            for (int i = TopIndex; i < Items.Count; i++)
            {
                InternalDrawItem(i, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Resize"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }


        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.ListBox.SelectedIndexChanged"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The selected object's data goes to the system through SetFlowpathData; OnDataChange
            // is called even when the selection is cleared to -1.
            if (this.FlushingSystem!=null)
            {
                if (SelectedIndex != -1)
                {
                    FlushingSystem.SetFlowpathData(FlushingSystem.FlushingObjects[SelectedIndex]);
                }
                FlushingSystem.OnDataChange();
            }

            base.OnSelectedIndexChanged(e);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The font is created by this control, so it is released here together with the
                // component container that holds imageList.
                _internalFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three images are added in the order that the AnimationState switch indexes, and
        /// Fuchsia pixels in them are drawn as transparent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlushingObjectBox));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.Images.AddRange(new Image[] { ImageResources.Warning, ImageResources.Spülung, ImageResources.Gespült });
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "Warning.bmp");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            // 
            // FlushingObjectBox
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Size = new System.Drawing.Size(120, 91);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

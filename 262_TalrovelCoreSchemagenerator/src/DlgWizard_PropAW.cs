/*
 * Holds the wizard's AW settings (allocation side, only-connection, branch type, double branch,
 * ground connection, fire protection) in a DlgWizard_PropAW_Data object and copies them between
 * that object and the radio buttons and check boxes through the DataPropAW property. Every
 * CheckedChanged handler ends in anyControlChanged. That method reads the controls back into
 * m_dataProp, stores it in the strand collection's m_dataPropArray, rebuilds the quader array for
 * Modul.AW and passes it to the preview control. m_bIgnoreEvents blocks this refresh while
 * controls are set from code. The preview changes only after setPreviewStrandCollection has
 * supplied a collection, and left-button drags scroll the preview panel in fixed steps.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// The constructor gives this instance to Q_CtrExpandedQuaderArray as its
    /// I_CtrExpandedQuaderParent, and ReceiveMouseMoveFromCtrExpandedQuaderParent is the member
    /// this page provides for it.
    /// </summary>
    public class DlgWizard_PropAW : UserControl, I_CtrExpandedQuaderParent
	{
        // -------------------------------------------------------------
        public DlgWizard_PropAW_Data m_dataProp;
        /// <summary>
        /// Cleared on the first Load; no other code here reads it.
        /// </summary>
        public bool m_bFirstStart;
        /// <summary>
        /// While true, anyControlChanged returns at once, so Checked values set from code cause no
        /// rebuild for each control.
        /// </summary>
        bool m_bIgnoreEvents;
        /// <summary>
        /// Keeps the last built array; if no strand collection is set, it stays unchanged.
        /// </summary>
        Q_ExpandedQuaderArray m_eqa;
        HandlerStrandCollection m_handlerStrandCollection;
        Q_CtrExpandedQuaderArray m_ctr_eqa;
        /// <summary>
        /// Screen coordinates from Cursor.Position at the previous drag step, compared with the
        /// current position to choose the scroll direction.
        /// </summary>
        int m_MousePosX;
        int m_MousePosY;
        bool m_bMouseDown;
        // -------------------------------------------------------------
        private System.ComponentModel.IContainer components;

        private GroupBox groupBoxPreview;
        private Panel panelPreview;
        private GroupBox groupAccess;
        private CheckBox checkBoxFireProtection;
        private RadioButton radiobranch45;
        private RadioButton radiobranch885;
        private GroupBox groupBox1;
        private CheckBox checkBoxGroundConnection;
        private CheckBox checkBoxUseDoubleBranch;
        private RadioButton radioallocTop;
        private RadioButton radioallocBottom;
        private CheckBox checkBoxOnlyConnection;
        private HelpProvider helpProvider1;

        // -------------------------------------------------------------
        public DlgWizard_PropAW()
		{
            // Set before InitializeComponent so that designer-time Checked changes cannot reach
            // anyControlChanged before m_dataProp and m_ctr_eqa exist.
            m_bIgnoreEvents = true;
            m_bFirstStart = true;
            m_bMouseDown = false;
            m_handlerStrandCollection = null;
            InitializeComponent();
            helpProvider1.HelpNamespace = MyGlobals.g_strHelpPath;

            // Load pushes this object into the controls, so its values replace the designer's
            // Checked defaults unless a caller assigns m_dataProp first.
            m_dataProp = new DlgWizard_PropAW_Data();
            m_ctr_eqa = new Q_CtrExpandedQuaderArray(this);
            panelPreview.Controls.Add(m_ctr_eqa);
            m_bIgnoreEvents = false;
        }
        public void setPreviewStrandCollection(HandlerStrandCollection handlerStrandCollection)
        {
            m_handlerStrandCollection = handlerStrandCollection;
        }
        private void DlgWizard_PropAW_Load(object sender, System.EventArgs e)
        {
            m_bIgnoreEvents = true;

            // The setter sets m_bIgnoreEvents to false itself on exit, so the reset below only
            // repeats it.
            this.DataPropAW = m_dataProp;

            m_bIgnoreEvents = false;

            // One explicit call reads the controls back and builds the first preview, because the
            // events during the setter were suppressed.
            anyControlChanged();

            if (m_bFirstStart)
            {
                m_bFirstStart = false;
            }
        }
        /// <summary>
        /// The getter returns m_dataProp, not a copy. The setter only updates the controls and
        /// keeps no reference to value.
        /// </summary>
        public DlgWizard_PropAW_Data DataPropAW
        {
            get
            {
                // If neither radio button is checked, the previous m_Allocation value is kept. The
                // same holds for m_Branch below.
                if (radioallocTop.Checked) m_dataProp.m_Allocation = Allocation.allocTop;
                if (radioallocBottom.Checked) m_dataProp.m_Allocation = Allocation.allocBottom;
                m_dataProp.m_bOnlyConnection = checkBoxOnlyConnection.Checked;

                if (radiobranch45.Checked) m_dataProp.m_Branch = Branch.branch45;
                if (radiobranch885.Checked) m_dataProp.m_Branch = Branch.branch885;
                m_dataProp.m_bUseDoubleBranch = checkBoxUseDoubleBranch.Checked;
                m_dataProp.m_bGroundConnection = checkBoxGroundConnection.Checked;
                m_dataProp.m_bFireProtection = checkBoxFireProtection.Checked;
                m_dataProp.m_bPipeCoupling = false;

                return m_dataProp;
            }
            set
            {
                // Enum values other than the two handled cases leave the radio buttons as they
                // were.
                m_bIgnoreEvents = true;

                //Allocation
                switch (value.m_Allocation)
                {
                    case Allocation.allocTop: radioallocTop.Checked = true; break;
                    case Allocation.allocBottom: radioallocBottom.Checked = true; break;
                }
                checkBoxOnlyConnection.Checked = value.m_bOnlyConnection;

                //Branch
                switch (value.m_Branch)
                {
                    case Branch.branch45: radiobranch45.Checked = true; break;
                    case Branch.branch885: radiobranch885.Checked = true; break;
                }
                checkBoxUseDoubleBranch.Checked = value.m_bUseDoubleBranch;
                checkBoxGroundConnection.Checked = value.m_bGroundConnection;
                checkBoxFireProtection.Checked = value.m_bFireProtection;

                m_bIgnoreEvents = false;
            }
        }
        public void createPreviewExpandedQuader_Array()
        {
            // With no collection, m_eqa keeps its previous value, and the preview is fed again
            // whatever it held.
            if (m_handlerStrandCollection != null)
            {
                //QuaderArray aufbauen
                Quader_Array quaderArray;
                m_handlerStrandCollection.buildQuaderArray(out quaderArray, Modul.AW);
                m_eqa = new Q_ExpandedQuaderArray(quaderArray); 
            }
        }
        // -------------------------------------------------------------
        void anyControlChanged()
        {
            if (!m_bIgnoreEvents)
            {
                m_dataProp = this.DataPropAW;

                if (m_handlerStrandCollection != null)
                {
                    // Stored before the rebuild, so the collection holds the current choices when
                    // buildQuaderArray runs.
                    m_handlerStrandCollection.m_dataPropArray[1] = m_dataProp;

                    createPreviewExpandedQuader_Array();
                    m_ctr_eqa.SetNewExpandedQuaderArray(m_eqa);
                }
            }
        }
        /// <summary>
        /// Switching between two radio buttons in one group raises CheckedChanged on both, so the
        /// preview is rebuilt twice for a single click.
        /// </summary>
        private void radioallocTop_CheckedChanged(object sender, System.EventArgs e)
        {
            anyControlChanged();
        }
        private void radioallocBottom_CheckedChanged(object sender, System.EventArgs e)
        {
            anyControlChanged();
        }
        private void radioallocOnlyConnection_CheckedChanged(object sender, System.EventArgs e)
        {
            anyControlChanged();
        }
        private void radiobranch885_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }
        private void radiobranch45_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }
        private void checkBoxUseDoubleBranch_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }
        private void checkBoxGroundConnection_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }
        private void checkBoxFireProtection_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }



        /// <summary>
        /// The first move with the left button down records the cursor and shows the hand cursor.
        /// Later moves scroll against the direction of movement, so the content follows the cursor.
        /// Any move without the left button ends the drag.
        /// </summary>
        public void ReceiveMouseMoveFromCtrExpandedQuaderParent(MouseEventArgs e)
        {
            // A fixed step, whatever distance the cursor travelled.
            int stepsizeMove = 20;

            if (e.Button == MouseButtons.Left)
            {
                if (!m_bMouseDown)
                {
                    panelPreview.Cursor = Cursors.Hand;
                    m_MousePosX = Cursor.Position.X;
                    m_MousePosY = Cursor.Position.Y;
                    m_bMouseDown = true;
                }
                if (Cursor.Position.X > m_MousePosX)
                {
                    // A step is skipped rather than clamped. For example, with Value 30 and
                    // Minimum 0, moving right gives 30 - 20 = 10. The next move right would give
                    // -10, which is below 0, so the value stays at 10.
                    if ((panelPreview.HorizontalScroll.Value - stepsizeMove) >= panelPreview.HorizontalScroll.Minimum)
                        panelPreview.HorizontalScroll.Value -= stepsizeMove;
                }
                else if (Cursor.Position.X < m_MousePosX)
                {
                    if ((panelPreview.HorizontalScroll.Value + stepsizeMove) <= panelPreview.HorizontalScroll.Maximum)
                        panelPreview.HorizontalScroll.Value += stepsizeMove;
                }
                if (Cursor.Position.Y > m_MousePosY)
                {
                    if ((panelPreview.VerticalScroll.Value - stepsizeMove) >= panelPreview.VerticalScroll.Minimum)
                        panelPreview.VerticalScroll.Value -= stepsizeMove;
                }
                else if (Cursor.Position.Y < m_MousePosY)
                {
                    if ((panelPreview.VerticalScroll.Value + stepsizeMove) <= panelPreview.VerticalScroll.Maximum)
                        panelPreview.VerticalScroll.Value += stepsizeMove;
                }
                // Updated on every step, so the direction reflects only the latest movement.
                m_MousePosX = Cursor.Position.X;
                m_MousePosY = Cursor.Position.Y;
            }
            else
            {
                panelPreview.Cursor = Cursors.Default;
                m_bMouseDown = false;
            }
        }
        private void panelPreview_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void checkBoxOnlyConnection_CheckedChanged(object sender, EventArgs e)
        {
            anyControlChanged();
        }




        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.GroupBox groupStrandArma;
            System.Windows.Forms.GroupBox groupBoxAllocation;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWizard_PropAW));
            this.checkBoxUseDoubleBranch = new System.Windows.Forms.CheckBox();
            this.radiobranch45 = new System.Windows.Forms.RadioButton();
            this.radiobranch885 = new System.Windows.Forms.RadioButton();
            this.checkBoxOnlyConnection = new System.Windows.Forms.CheckBox();
            this.radioallocBottom = new System.Windows.Forms.RadioButton();
            this.radioallocTop = new System.Windows.Forms.RadioButton();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.groupAccess = new System.Windows.Forms.GroupBox();
            this.checkBoxFireProtection = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxGroundConnection = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            groupStrandArma = new System.Windows.Forms.GroupBox();
            groupBoxAllocation = new System.Windows.Forms.GroupBox();
            groupStrandArma.SuspendLayout();
            groupBoxAllocation.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.groupAccess.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupStrandArma
            // 
            groupStrandArma.Controls.Add(this.checkBoxUseDoubleBranch);
            groupStrandArma.Controls.Add(this.radiobranch45);
            groupStrandArma.Controls.Add(this.radiobranch885);
            resources.ApplyResources(groupStrandArma, "groupStrandArma");
            groupStrandArma.Name = "groupStrandArma";
            this.helpProvider1.SetShowHelp(groupStrandArma, ((bool)(resources.GetObject("groupStrandArma.ShowHelp"))));
            groupStrandArma.TabStop = false;
            // 
            // checkBoxUseDoubleBranch
            // 
            resources.ApplyResources(this.checkBoxUseDoubleBranch, "checkBoxUseDoubleBranch");
            this.checkBoxUseDoubleBranch.Checked = true;
            this.checkBoxUseDoubleBranch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseDoubleBranch.Name = "checkBoxUseDoubleBranch";
            this.helpProvider1.SetShowHelp(this.checkBoxUseDoubleBranch, ((bool)(resources.GetObject("checkBoxUseDoubleBranch.ShowHelp"))));
            this.checkBoxUseDoubleBranch.UseVisualStyleBackColor = true;
            this.checkBoxUseDoubleBranch.CheckedChanged += new System.EventHandler(this.checkBoxUseDoubleBranch_CheckedChanged);
            // 
            // radiobranch45
            // 
            resources.ApplyResources(this.radiobranch45, "radiobranch45");
            this.radiobranch45.Name = "radiobranch45";
            this.helpProvider1.SetShowHelp(this.radiobranch45, ((bool)(resources.GetObject("radiobranch45.ShowHelp"))));
            this.radiobranch45.UseVisualStyleBackColor = true;
            this.radiobranch45.CheckedChanged += new System.EventHandler(this.radiobranch45_CheckedChanged);
            // 
            // radiobranch885
            // 
            resources.ApplyResources(this.radiobranch885, "radiobranch885");
            this.radiobranch885.Checked = true;
            this.radiobranch885.Name = "radiobranch885";
            this.helpProvider1.SetShowHelp(this.radiobranch885, ((bool)(resources.GetObject("radiobranch885.ShowHelp"))));
            this.radiobranch885.TabStop = true;
            this.radiobranch885.UseVisualStyleBackColor = true;
            this.radiobranch885.CheckedChanged += new System.EventHandler(this.radiobranch885_CheckedChanged);
            // 
            // groupBoxAllocation
            // 
            groupBoxAllocation.Controls.Add(this.checkBoxOnlyConnection);
            groupBoxAllocation.Controls.Add(this.radioallocBottom);
            groupBoxAllocation.Controls.Add(this.radioallocTop);
            resources.ApplyResources(groupBoxAllocation, "groupBoxAllocation");
            groupBoxAllocation.Name = "groupBoxAllocation";
            this.helpProvider1.SetShowHelp(groupBoxAllocation, ((bool)(resources.GetObject("groupBoxAllocation.ShowHelp"))));
            groupBoxAllocation.TabStop = false;
            // 
            // checkBoxOnlyConnection
            // 
            resources.ApplyResources(this.checkBoxOnlyConnection, "checkBoxOnlyConnection");
            this.checkBoxOnlyConnection.Name = "checkBoxOnlyConnection";
            this.helpProvider1.SetShowHelp(this.checkBoxOnlyConnection, ((bool)(resources.GetObject("checkBoxOnlyConnection.ShowHelp"))));
            this.checkBoxOnlyConnection.UseVisualStyleBackColor = true;
            this.checkBoxOnlyConnection.CheckedChanged += new System.EventHandler(this.checkBoxOnlyConnection_CheckedChanged);
            // 
            // radioallocBottom
            // 
            resources.ApplyResources(this.radioallocBottom, "radioallocBottom");
            this.radioallocBottom.Name = "radioallocBottom";
            this.helpProvider1.SetShowHelp(this.radioallocBottom, ((bool)(resources.GetObject("radioallocBottom.ShowHelp"))));
            this.radioallocBottom.UseVisualStyleBackColor = true;
            this.radioallocBottom.CheckedChanged += new System.EventHandler(this.radioallocBottom_CheckedChanged);
            // 
            // radioallocTop
            // 
            resources.ApplyResources(this.radioallocTop, "radioallocTop");
            this.radioallocTop.Checked = true;
            this.radioallocTop.Name = "radioallocTop";
            this.helpProvider1.SetShowHelp(this.radioallocTop, ((bool)(resources.GetObject("radioallocTop.ShowHelp"))));
            this.radioallocTop.TabStop = true;
            this.radioallocTop.UseVisualStyleBackColor = true;
            this.radioallocTop.CheckedChanged += new System.EventHandler(this.radioallocTop_CheckedChanged);
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Controls.Add(this.panelPreview);
            resources.ApplyResources(this.groupBoxPreview, "groupBoxPreview");
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.helpProvider1.SetShowHelp(this.groupBoxPreview, ((bool)(resources.GetObject("groupBoxPreview.ShowHelp"))));
            this.groupBoxPreview.TabStop = false;
            // 
            // panelPreview
            // 
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Name = "panelPreview";
            this.helpProvider1.SetShowHelp(this.panelPreview, ((bool)(resources.GetObject("panelPreview.ShowHelp"))));
            this.panelPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelPreview_MouseMove);
            // 
            // groupAccess
            // 
            this.groupAccess.Controls.Add(this.checkBoxFireProtection);
            resources.ApplyResources(this.groupAccess, "groupAccess");
            this.groupAccess.Name = "groupAccess";
            this.helpProvider1.SetShowHelp(this.groupAccess, ((bool)(resources.GetObject("groupAccess.ShowHelp"))));
            this.groupAccess.TabStop = false;
            // 
            // checkBoxFireProtection
            // 
            resources.ApplyResources(this.checkBoxFireProtection, "checkBoxFireProtection");
            this.checkBoxFireProtection.Checked = true;
            this.checkBoxFireProtection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFireProtection.Name = "checkBoxFireProtection";
            this.helpProvider1.SetShowHelp(this.checkBoxFireProtection, ((bool)(resources.GetObject("checkBoxFireProtection.ShowHelp"))));
            this.checkBoxFireProtection.UseVisualStyleBackColor = true;
            this.checkBoxFireProtection.CheckedChanged += new System.EventHandler(this.checkBoxFireProtection_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxGroundConnection);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // checkBoxGroundConnection
            // 
            resources.ApplyResources(this.checkBoxGroundConnection, "checkBoxGroundConnection");
            this.checkBoxGroundConnection.Name = "checkBoxGroundConnection";
            this.helpProvider1.SetShowHelp(this.checkBoxGroundConnection, ((bool)(resources.GetObject("checkBoxGroundConnection.ShowHelp"))));
            this.checkBoxGroundConnection.UseVisualStyleBackColor = true;
            this.checkBoxGroundConnection.CheckedChanged += new System.EventHandler(this.checkBoxGroundConnection_CheckedChanged);
            // 
            // DlgWizard_PropAW
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(groupBoxAllocation);
            this.Controls.Add(groupStrandArma);
            this.Controls.Add(this.groupAccess);
            this.Controls.Add(this.groupBox1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "DlgWizard_PropAW";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.DlgWizard_PropAW_Load);
            groupStrandArma.ResumeLayout(false);
            groupStrandArma.PerformLayout();
            groupBoxAllocation.ResumeLayout(false);
            groupBoxAllocation.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.groupAccess.ResumeLayout(false);
            this.groupAccess.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion



    }
}

namespace vdFormsRes
{
	/// <summary>
	/// frmEditPointsDialog is designer code generated class
	/// </summary>
	public class frmEditPointsDialog : VectorDraw.Professional.Dialogs.frmEditPointsDialog
	{

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// constractor
		/// </summary>
		public frmEditPointsDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPointsDialog));
			this.textBoxPanel.SuspendLayout();
			this.DataGridPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// textNumPoints
			// 
			resources.ApplyResources(this.textNumPoints, "textNumPoints");
			this.formToolTip.SetToolTip(this.textNumPoints, resources.GetString("textNumPoints.ToolTip"));
			// 
			// ButLeft
			// 
			resources.ApplyResources(this.ButLeft, "ButLeft");
			this.formToolTip.SetToolTip(this.ButLeft, resources.GetString("ButLeft.ToolTip"));
			// 
			// ButRight
			// 
			resources.ApplyResources(this.ButRight, "ButRight");
			this.formToolTip.SetToolTip(this.ButRight, resources.GetString("ButRight.ToolTip"));
			// 
			// textX
			// 
			resources.ApplyResources(this.textX, "textX");
			this.formToolTip.SetToolTip(this.textX, resources.GetString("textX.ToolTip"));
			// 
			// textY
			// 
			resources.ApplyResources(this.textY, "textY");
			this.formToolTip.SetToolTip(this.textY, resources.GetString("textY.ToolTip"));
			// 
			// textZ
			// 
			resources.ApplyResources(this.textZ, "textZ");
			this.formToolTip.SetToolTip(this.textZ, resources.GetString("textZ.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.formToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.formToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.formToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// butY
			// 
			resources.ApplyResources(this.butY, "butY");
			this.formToolTip.SetToolTip(this.butY, resources.GetString("butY.ToolTip"));
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.formToolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// textbulge
			// 
			resources.ApplyResources(this.textbulge, "textbulge");
			this.formToolTip.SetToolTip(this.textbulge, resources.GetString("textbulge.ToolTip"));
			// 
			// labBulge
			// 
			resources.ApplyResources(this.labBulge, "labBulge");
			this.formToolTip.SetToolTip(this.labBulge, resources.GetString("labBulge.ToolTip"));
			// 
			// butReset
			// 
			resources.ApplyResources(this.butReset, "butReset");
			this.formToolTip.SetToolTip(this.butReset, resources.GetString("butReset.ToolTip"));
			// 
			// butRemoveVertex
			// 
			resources.ApplyResources(this.butRemoveVertex, "butRemoveVertex");
			this.formToolTip.SetToolTip(this.butRemoveVertex, resources.GetString("butRemoveVertex.ToolTip"));
			// 
			// textBoxPanel
			// 
			resources.ApplyResources(this.textBoxPanel, "textBoxPanel");
			this.formToolTip.SetToolTip(this.textBoxPanel, resources.GetString("textBoxPanel.ToolTip"));
			// 
			// DataGridPanel
			// 
			resources.ApplyResources(this.DataGridPanel, "DataGridPanel");
			this.formToolTip.SetToolTip(this.DataGridPanel, resources.GetString("DataGridPanel.ToolTip"));
			// 
			// buttonTable
			// 
			resources.ApplyResources(this.buttonTable, "buttonTable");
			this.formToolTip.SetToolTip(this.buttonTable, resources.GetString("buttonTable.ToolTip"));
			// 
			// buttonAddVertex
			// 
			resources.ApplyResources(this.buttonAddVertex, "buttonAddVertex");
			this.formToolTip.SetToolTip(this.buttonAddVertex, resources.GetString("buttonAddVertex.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.formToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.formToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// butBulgeView
			// 
			resources.ApplyResources(this.butBulgeView, "butBulgeView");
			this.formToolTip.SetToolTip(this.butBulgeView, resources.GetString("butBulgeView.ToolTip"));
			// 
			// btnCancelAll
			// 
			resources.ApplyResources(this.btnCancelAll, "btnCancelAll");
			this.formToolTip.SetToolTip(this.btnCancelAll, resources.GetString("btnCancelAll.ToolTip"));
			// 
			// textStartWidth
			// 
			resources.ApplyResources(this.textStartWidth, "textStartWidth");
			this.formToolTip.SetToolTip(this.textStartWidth, resources.GetString("textStartWidth.ToolTip"));
			// 
			// labEndWidth
			// 
			resources.ApplyResources(this.labEndWidth, "labEndWidth");
			this.formToolTip.SetToolTip(this.labEndWidth, resources.GetString("labEndWidth.ToolTip"));
			// 
			// labStartWidth
			// 
			resources.ApplyResources(this.labStartWidth, "labStartWidth");
			this.formToolTip.SetToolTip(this.labStartWidth, resources.GetString("labStartWidth.ToolTip"));
			// 
			// textEndWidth
			// 
			resources.ApplyResources(this.textEndWidth, "textEndWidth");
			this.formToolTip.SetToolTip(this.textEndWidth, resources.GetString("textEndWidth.ToolTip"));
			// 
			// frmEditPointsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "frmEditPointsDialog";
			this.formToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.textBoxPanel.ResumeLayout(false);
			this.textBoxPanel.PerformLayout();
			this.DataGridPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

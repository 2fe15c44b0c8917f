namespace vdFormsRes
{
	/// <summary>
	/// EditAttribDialog is designer code generated class
	/// </summary>
	public class EditAttribDialog : VectorDraw.Professional.Dialogs.EditAttribDialog
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// constractor
		/// </summary>
		public EditAttribDialog()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAttribDialog));
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.formToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// lblBlockName
			// 
			resources.ApplyResources(this.lblBlockName, "lblBlockName");
			this.formToolTip.SetToolTip(this.lblBlockName, resources.GetString("lblBlockName.ToolTip"));
			// 
			// bCancel
			// 
			resources.ApplyResources(this.bCancel, "bCancel");
			this.formToolTip.SetToolTip(this.bCancel, resources.GetString("bCancel.ToolTip"));
			// 
			// bOK
			// 
			resources.ApplyResources(this.bOK, "bOK");
			this.formToolTip.SetToolTip(this.bOK, resources.GetString("bOK.ToolTip"));
			// 
			// bReset
			// 
			resources.ApplyResources(this.bReset, "bReset");
			this.formToolTip.SetToolTip(this.bReset, resources.GetString("bReset.ToolTip"));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.formToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// EditAttribDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "EditAttribDialog";
			this.formToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

namespace vdFormsRes
{
	/// <summary>
	/// frmXrefManager is designer code generated class
	/// </summary>
	public class frmXrefManager : VectorDraw.Professional.Dialogs.frmXrefManager
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// constractor
		/// </summary>
		public frmXrefManager()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXrefManager));
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.formToolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// listxrefs
			// 
			resources.ApplyResources(this.listxrefs, "listxrefs");
			this.formToolTip.SetToolTip(this.listxrefs, resources.GetString("listxrefs.ToolTip"));
			// 
			// butAttach
			// 
			resources.ApplyResources(this.butAttach, "butAttach");
			this.formToolTip.SetToolTip(this.butAttach, resources.GetString("butAttach.ToolTip"));
			// 
			// butDetach
			// 
			resources.ApplyResources(this.butDetach, "butDetach");
			this.formToolTip.SetToolTip(this.butDetach, resources.GetString("butDetach.ToolTip"));
			// 
			// butReload
			// 
			resources.ApplyResources(this.butReload, "butReload");
			this.formToolTip.SetToolTip(this.butReload, resources.GetString("butReload.ToolTip"));
			// 
			// butBind
			// 
			resources.ApplyResources(this.butBind, "butBind");
			this.formToolTip.SetToolTip(this.butBind, resources.GetString("butBind.ToolTip"));
			// 
			// butUnload
			// 
			resources.ApplyResources(this.butUnload, "butUnload");
			this.formToolTip.SetToolTip(this.butUnload, resources.GetString("butUnload.ToolTip"));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.formToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// butSupportPath
			// 
			resources.ApplyResources(this.butSupportPath, "butSupportPath");
			this.formToolTip.SetToolTip(this.butSupportPath, resources.GetString("butSupportPath.ToolTip"));
			// 
			// frmXrefManager
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "frmXrefManager";
			this.formToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

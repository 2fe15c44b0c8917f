namespace vdFormsRes
{
	/// <summary>
	/// frmEditXproperty is designer code generated class
	/// </summary>
	public class frmEditXproperty : VectorDraw.Professional.Dialogs.frmEditXproperty
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// constractor
		/// </summary>
		public frmEditXproperty()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditXproperty));
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4"),
            resources.GetString("comboBox1.Items5"),
            resources.GetString("comboBox1.Items6"),
            resources.GetString("comboBox1.Items7"),
            resources.GetString("comboBox1.Items8"),
            resources.GetString("comboBox1.Items9"),
            resources.GetString("comboBox1.Items10"),
            resources.GetString("comboBox1.Items11"),
            resources.GetString("comboBox1.Items12"),
            resources.GetString("comboBox1.Items13"),
            resources.GetString("comboBox1.Items14"),
            resources.GetString("comboBox1.Items15"),
            resources.GetString("comboBox1.Items16"),
            resources.GetString("comboBox1.Items17"),
            resources.GetString("comboBox1.Items18"),
            resources.GetString("comboBox1.Items19"),
            resources.GetString("comboBox1.Items20"),
            resources.GetString("comboBox1.Items21")});
            this.formToolTip.SetToolTip(this.comboBox1, resources.GetString("comboBox1.ToolTip"));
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
            // textName
            // 
            resources.ApplyResources(this.textName, "textName");
            this.formToolTip.SetToolTip(this.textName, resources.GetString("textName.ToolTip"));
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.formToolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.formToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // textZ
            // 
            resources.ApplyResources(this.textZ, "textZ");
            this.formToolTip.SetToolTip(this.textZ, resources.GetString("textZ.ToolTip"));
            // 
            // textY
            // 
            resources.ApplyResources(this.textY, "textY");
            this.formToolTip.SetToolTip(this.textY, resources.GetString("textY.ToolTip"));
            // 
            // textX
            // 
            resources.ApplyResources(this.textX, "textX");
            this.formToolTip.SetToolTip(this.textX, resources.GetString("textX.ToolTip"));
            // 
            // labZ
            // 
            resources.ApplyResources(this.labZ, "labZ");
            this.formToolTip.SetToolTip(this.labZ, resources.GetString("labZ.ToolTip"));
            // 
            // labY
            // 
            resources.ApplyResources(this.labY, "labY");
            this.formToolTip.SetToolTip(this.labY, resources.GetString("labY.ToolTip"));
            // 
            // labX
            // 
            resources.ApplyResources(this.labX, "labX");
            this.formToolTip.SetToolTip(this.labX, resources.GetString("labX.ToolTip"));
            // 
            // textstrValue
            // 
            resources.ApplyResources(this.textstrValue, "textstrValue");
            this.formToolTip.SetToolTip(this.textstrValue, resources.GetString("textstrValue.ToolTip"));
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.formToolTip.SetToolTip(this.butOk, resources.GetString("butOk.ToolTip"));
            // 
            // frmEditXproperty
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "frmEditXproperty";
            this.formToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}

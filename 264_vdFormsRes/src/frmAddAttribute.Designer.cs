namespace vdFormsRes
{
	/// <summary>
	/// frmAddAttribute is designer code generated class
	/// </summary>
	public class frmAddAttribute : VectorDraw.Professional.Dialogs.frmAddAttribute
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// constractor
		/// </summary>
		public frmAddAttribute()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddAttribute));
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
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
			// textTag
			// 
			resources.ApplyResources(this.textTag, "textTag");
			this.formToolTip.SetToolTip(this.textTag, resources.GetString("textTag.ToolTip"));
			// 
			// textValue
			// 
			resources.ApplyResources(this.textValue, "textValue");
			this.formToolTip.SetToolTip(this.textValue, resources.GetString("textValue.ToolTip"));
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
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.formToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.formToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.formToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// butPick
			// 
			resources.ApplyResources(this.butPick, "butPick");
			this.formToolTip.SetToolTip(this.butPick, resources.GetString("butPick.ToolTip"));
			// 
			// checkInv
			// 
			resources.ApplyResources(this.checkInv, "checkInv");
			this.formToolTip.SetToolTip(this.checkInv, resources.GetString("checkInv.ToolTip"));
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.formToolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.formToolTip.SetToolTip(this.butOk, resources.GetString("butOk.ToolTip"));
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.formToolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.formToolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// textHeight
			// 
			resources.ApplyResources(this.textHeight, "textHeight");
			this.formToolTip.SetToolTip(this.textHeight, resources.GetString("textHeight.ToolTip"));
			// 
			// textRotation
			// 
			resources.ApplyResources(this.textRotation, "textRotation");
			this.formToolTip.SetToolTip(this.textRotation, resources.GetString("textRotation.ToolTip"));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.formToolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.formToolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			// 
			// comboVer
			// 
			resources.ApplyResources(this.comboVer, "comboVer");
			this.formToolTip.SetToolTip(this.comboVer, resources.GetString("comboVer.ToolTip"));
			// 
			// comboHor
			// 
			resources.ApplyResources(this.comboHor, "comboHor");
			this.formToolTip.SetToolTip(this.comboHor, resources.GetString("comboHor.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.formToolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.formToolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			// 
			// comboStyle
			// 
			resources.ApplyResources(this.comboStyle, "comboStyle");
			this.formToolTip.SetToolTip(this.comboStyle, resources.GetString("comboStyle.ToolTip"));
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.formToolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// checkLockedPosition
			// 
			resources.ApplyResources(this.checkLockedPosition, "checkLockedPosition");
			this.formToolTip.SetToolTip(this.checkLockedPosition, resources.GetString("checkLockedPosition.ToolTip"));
			// 
			// frmAddAttribute
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "frmAddAttribute";
			this.formToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

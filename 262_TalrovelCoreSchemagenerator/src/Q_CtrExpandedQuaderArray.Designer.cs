namespace Talrovel.Core.Schemagenerator
{
    partial class Q_CtrExpandedQuaderArray
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBoxDoNotCut = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxDoNotCut
            // 
            this.checkBoxDoNotCut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.checkBoxDoNotCut.AutoSize = true;
            this.checkBoxDoNotCut.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.checkBoxDoNotCut.Location = new System.Drawing.Point(0, 175);
            this.checkBoxDoNotCut.Name = "checkBoxDoNotCut";
            this.checkBoxDoNotCut.Size = new System.Drawing.Size(79, 17);
            this.checkBoxDoNotCut.TabIndex = 0;
            this.checkBoxDoNotCut.Text = "Do Not Cut";
            this.checkBoxDoNotCut.UseVisualStyleBackColor = true;
            this.checkBoxDoNotCut.CheckedChanged += new System.EventHandler(this.checkBoxDoNotCut_CheckedChanged);
            // 
            // Q_CtrExpandedQuaderArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.checkBoxDoNotCut);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "Q_CtrExpandedQuaderArray";
            this.Size = new System.Drawing.Size(194, 192);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Q_CtrExpandedQuaderArray_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Q_CtrExpandedQuaderArray_MouseClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Q_CtrExpandedQuaderArray_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

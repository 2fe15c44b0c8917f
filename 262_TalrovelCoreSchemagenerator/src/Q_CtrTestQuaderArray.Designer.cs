namespace Talrovel.Core.Schemagenerator
{
    partial class Q_CtrTestQuaderArray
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
            this.SuspendLayout();
            // 
            // Q_CtrTestQuaderArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "Q_CtrTestQuaderArray";
            this.Size = new System.Drawing.Size(443, 257);
            this.Load += new System.EventHandler(this.Q_CtrTestQuaderArray_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Q_CtrTestQuaderArray_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Q_CtrTestQuaderArray_MouseClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Q_CtrTestQuaderArray_Paint);
            this.ResumeLayout(false);
        }
    }
}

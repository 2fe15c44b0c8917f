namespace vdFormsRes
{
    /// <summary>
    /// frmPickColorDialog is designer code generated class
    /// </summary>
    public class frmPickColorDialog : VectorDraw.Professional.Dialogs.frmPickColorDialog
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// constractor
        /// </summary>
        public frmPickColorDialog()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPickColorDialog));
            this.SuspendLayout();
            // 
            // frmPickColorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "frmPickColorDialog";
            this.ResumeLayout(false);
        }
    }
}

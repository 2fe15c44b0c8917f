namespace vdFormsRes
{
    /// <summary>
    /// frmPDFImport is designer code generated class
    /// </summary>
    public class frmPDFImport : VectorDraw.Professional.Dialogs.frmPDFImport
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// constractor
        /// </summary>
        public frmPDFImport()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPDFImport));
            ((System.ComponentModel.ISupportInitialize)(this.trackPreviewSize)).BeginInit();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            // 
            // butImport
            // 
            resources.ApplyResources(this.butImport, "butImport");
            // 
            // lstPages
            // 
            resources.ApplyResources(this.lstPages, "lstPages");
            // 
            // trackPreviewSize
            // 
            resources.ApplyResources(this.trackPreviewSize, "trackPreviewSize");
            // 
            // frmPDFImport
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "frmPDFImport";
            ((System.ComponentModel.ISupportInitialize)(this.trackPreviewSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

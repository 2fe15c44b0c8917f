namespace vdFormsRes
{
    /// <summary>
    /// vdPrintDlg is designer code generated class
    /// </summary>
    public class vdPrintDlg : VectorDraw.Professional.Dialogs.vdPrintDlg
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// constractor
        /// </summary>
        public vdPrintDlg()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vdPrintDlg));
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupScale.SuspendLayout();
            this.groupPrintArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // picPreview
            // 
            resources.ApplyResources(this.picPreview, "picPreview");
            // 
            // comboPrinters
            // 
            resources.ApplyResources(this.comboPrinters, "comboPrinters");
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            // 
            // labelPapers
            // 
            resources.ApplyResources(this.labelPapers, "labelPapers");
            // 
            // labelPaperW
            // 
            resources.ApplyResources(this.labelPaperW, "labelPaperW");
            // 
            // textBoxPaperH
            // 
            resources.ApplyResources(this.textBoxPaperH, "textBoxPaperH");
            // 
            // textPaperW
            // 
            resources.ApplyResources(this.textPaperW, "textPaperW");
            // 
            // checkCustom
            // 
            resources.ApplyResources(this.checkCustom, "checkCustom");
            // 
            // comboPapers
            // 
            resources.ApplyResources(this.comboPapers, "comboPapers");
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            // 
            // butUpsideDown
            // 
            resources.ApplyResources(this.butUpsideDown, "butUpsideDown");
            // 
            // butCenter
            // 
            resources.ApplyResources(this.butCenter, "butCenter");
            // 
            // textMarRight
            // 
            resources.ApplyResources(this.textMarRight, "textMarRight");
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            // 
            // textMarBottom
            // 
            resources.ApplyResources(this.textMarBottom, "textMarBottom");
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            // 
            // textMarLeft
            // 
            resources.ApplyResources(this.textMarLeft, "textMarLeft");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            // 
            // textMarTop
            // 
            resources.ApplyResources(this.textMarTop, "textMarTop");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // radioinches
            // 
            resources.ApplyResources(this.radioinches, "radioinches");
            // 
            // radiomm
            // 
            resources.ApplyResources(this.radiomm, "radiomm");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // radioLand
            // 
            resources.ApplyResources(this.radioLand, "radioLand");
            // 
            // radioPortrait
            // 
            resources.ApplyResources(this.radioPortrait, "radioPortrait");
            // 
            // groupScale
            // 
            resources.ApplyResources(this.groupScale, "groupScale");
            // 
            // labScale
            // 
            resources.ApplyResources(this.labScale, "labScale");
            // 
            // textDunits
            // 
            resources.ApplyResources(this.textDunits, "textDunits");
            // 
            // textPunits
            // 
            resources.ApplyResources(this.textPunits, "textPunits");
            // 
            // checkFit
            // 
            resources.ApplyResources(this.checkFit, "checkFit");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // groupPrintArea
            // 
            resources.ApplyResources(this.groupPrintArea, "groupPrintArea");
            // 
            // butPick
            // 
            resources.ApplyResources(this.butPick, "butPick");
            // 
            // radioWindow
            // 
            resources.ApplyResources(this.radioWindow, "radioWindow");
            // 
            // radioExtends
            // 
            resources.ApplyResources(this.radioExtends, "radioExtends");
            // 
            // prevlayout
            // 
            resources.ApplyResources(this.prevlayout, "prevlayout");
            // 
            // nextlayout
            // 
            resources.ApplyResources(this.nextlayout, "nextlayout");
            // 
            // more
            // 
            resources.ApplyResources(this.more, "more");
            // 
            // butPrint
            // 
            resources.ApplyResources(this.butPrint, "butPrint");
            // 
            // updpreview
            // 
            resources.ApplyResources(this.updpreview, "updpreview");
            // 
            // clearmargins
            // 
            resources.ApplyResources(this.clearmargins, "clearmargins");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            // 
            // layoutpage
            // 
            resources.ApplyResources(this.layoutpage, "layoutpage");
            // 
            // partial
            // 
            resources.ApplyResources(this.partial, "partial");
            // 
            // driver_settings
            // 
            resources.ApplyResources(this.driver_settings, "driver_settings");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            // 
            // vdPrintDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "vdPrintDlg";
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupScale.ResumeLayout(false);
            this.groupScale.PerformLayout();
            this.groupPrintArea.ResumeLayout(false);
            this.groupPrintArea.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace Talrovel.Core.Simulation.UI.Dialoge {
    partial class DlgPrintProps {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPrintProps));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.cbProjectState = new System.Windows.Forms.CheckBox();
            this.cbChangeLog = new System.Windows.Forms.CheckBox();
            this.pnlFlowpath = new System.Windows.Forms.Panel();
            this.rbMinTemp = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbList = new System.Windows.Forms.TextBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbList = new System.Windows.Forms.RadioButton();
            this.rbBad = new System.Windows.Forms.RadioButton();
            this.cbFlowpathes = new System.Windows.Forms.CheckBox();
            this.cbOverview = new System.Windows.Forms.CheckBox();
            this.cbPumps = new System.Windows.Forms.CheckBox();
            this.cbThermValves = new System.Windows.Forms.CheckBox();
            this.cbStaticValves = new System.Windows.Forms.CheckBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.gbMain.SuspendLayout();
            this.pnlFlowpath.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpKeyword(this.btnOK, resources.GetString("btnOK.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnOK, resources.GetString("btnOK.HelpString"));
            this.btnOK.Name = "btnOK";
            this.helpProvider1.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbMain
            // 
            resources.ApplyResources(this.gbMain, "gbMain");
            this.gbMain.Controls.Add(this.cbProjectState);
            this.gbMain.Controls.Add(this.cbChangeLog);
            this.gbMain.Controls.Add(this.pnlFlowpath);
            this.gbMain.Controls.Add(this.cbFlowpathes);
            this.gbMain.Controls.Add(this.cbOverview);
            this.gbMain.Controls.Add(this.cbPumps);
            this.gbMain.Controls.Add(this.cbThermValves);
            this.gbMain.Controls.Add(this.cbStaticValves);
            this.helpProvider1.SetHelpKeyword(this.gbMain, resources.GetString("gbMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.gbMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("gbMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.gbMain, resources.GetString("gbMain.HelpString"));
            this.gbMain.Name = "gbMain";
            this.helpProvider1.SetShowHelp(this.gbMain, ((bool)(resources.GetObject("gbMain.ShowHelp"))));
            this.gbMain.TabStop = false;
            // 
            // cbProjectState
            // 
            resources.ApplyResources(this.cbProjectState, "cbProjectState");
            this.helpProvider1.SetHelpKeyword(this.cbProjectState, resources.GetString("cbProjectState.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbProjectState, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbProjectState.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbProjectState, resources.GetString("cbProjectState.HelpString"));
            this.cbProjectState.Name = "cbProjectState";
            this.helpProvider1.SetShowHelp(this.cbProjectState, ((bool)(resources.GetObject("cbProjectState.ShowHelp"))));
            this.cbProjectState.UseVisualStyleBackColor = true;
            // 
            // cbChangeLog
            // 
            resources.ApplyResources(this.cbChangeLog, "cbChangeLog");
            this.cbChangeLog.Checked = true;
            this.cbChangeLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider1.SetHelpKeyword(this.cbChangeLog, resources.GetString("cbChangeLog.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbChangeLog, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbChangeLog.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbChangeLog, resources.GetString("cbChangeLog.HelpString"));
            this.cbChangeLog.Name = "cbChangeLog";
            this.helpProvider1.SetShowHelp(this.cbChangeLog, ((bool)(resources.GetObject("cbChangeLog.ShowHelp"))));
            this.cbChangeLog.UseVisualStyleBackColor = true;
            // 
            // pnlFlowpath
            // 
            resources.ApplyResources(this.pnlFlowpath, "pnlFlowpath");
            this.pnlFlowpath.Controls.Add(this.rbMinTemp);
            this.pnlFlowpath.Controls.Add(this.label1);
            this.pnlFlowpath.Controls.Add(this.tbList);
            this.pnlFlowpath.Controls.Add(this.rbAll);
            this.pnlFlowpath.Controls.Add(this.rbList);
            this.pnlFlowpath.Controls.Add(this.rbBad);
            this.helpProvider1.SetHelpKeyword(this.pnlFlowpath, resources.GetString("pnlFlowpath.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlFlowpath, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlFlowpath.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlFlowpath, resources.GetString("pnlFlowpath.HelpString"));
            this.pnlFlowpath.Name = "pnlFlowpath";
            this.helpProvider1.SetShowHelp(this.pnlFlowpath, ((bool)(resources.GetObject("pnlFlowpath.ShowHelp"))));
            // 
            // rbMinTemp
            // 
            resources.ApplyResources(this.rbMinTemp, "rbMinTemp");
            this.helpProvider1.SetHelpKeyword(this.rbMinTemp, resources.GetString("rbMinTemp.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.rbMinTemp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbMinTemp.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.rbMinTemp, resources.GetString("rbMinTemp.HelpString"));
            this.rbMinTemp.Name = "rbMinTemp";
            this.helpProvider1.SetShowHelp(this.rbMinTemp, ((bool)(resources.GetObject("rbMinTemp.ShowHelp"))));
            this.rbMinTemp.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpProvider1.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tbList
            // 
            resources.ApplyResources(this.tbList, "tbList");
            this.helpProvider1.SetHelpKeyword(this.tbList, resources.GetString("tbList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tbList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tbList.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tbList, resources.GetString("tbList.HelpString"));
            this.tbList.Name = "tbList";
            this.helpProvider1.SetShowHelp(this.tbList, ((bool)(resources.GetObject("tbList.ShowHelp"))));
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.helpProvider1.SetHelpKeyword(this.rbAll, resources.GetString("rbAll.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.rbAll, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbAll.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.rbAll, resources.GetString("rbAll.HelpString"));
            this.rbAll.Name = "rbAll";
            this.helpProvider1.SetShowHelp(this.rbAll, ((bool)(resources.GetObject("rbAll.ShowHelp"))));
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // rbList
            // 
            resources.ApplyResources(this.rbList, "rbList");
            this.helpProvider1.SetHelpKeyword(this.rbList, resources.GetString("rbList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.rbList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbList.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.rbList, resources.GetString("rbList.HelpString"));
            this.rbList.Name = "rbList";
            this.helpProvider1.SetShowHelp(this.rbList, ((bool)(resources.GetObject("rbList.ShowHelp"))));
            this.rbList.UseVisualStyleBackColor = true;
            this.rbList.CheckedChanged += new System.EventHandler(this.rbList_CheckedChanged);
            // 
            // rbBad
            // 
            resources.ApplyResources(this.rbBad, "rbBad");
            this.rbBad.Checked = true;
            this.helpProvider1.SetHelpKeyword(this.rbBad, resources.GetString("rbBad.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.rbBad, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rbBad.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.rbBad, resources.GetString("rbBad.HelpString"));
            this.rbBad.Name = "rbBad";
            this.helpProvider1.SetShowHelp(this.rbBad, ((bool)(resources.GetObject("rbBad.ShowHelp"))));
            this.rbBad.TabStop = true;
            this.rbBad.UseVisualStyleBackColor = true;
            // 
            // cbFlowpathes
            // 
            resources.ApplyResources(this.cbFlowpathes, "cbFlowpathes");
            this.cbFlowpathes.Checked = true;
            this.cbFlowpathes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider1.SetHelpKeyword(this.cbFlowpathes, resources.GetString("cbFlowpathes.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbFlowpathes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbFlowpathes.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbFlowpathes, resources.GetString("cbFlowpathes.HelpString"));
            this.cbFlowpathes.Name = "cbFlowpathes";
            this.helpProvider1.SetShowHelp(this.cbFlowpathes, ((bool)(resources.GetObject("cbFlowpathes.ShowHelp"))));
            this.cbFlowpathes.UseVisualStyleBackColor = true;
            this.cbFlowpathes.CheckedChanged += new System.EventHandler(this.cbFlowpathes_CheckedChanged);
            // 
            // cbOverview
            // 
            resources.ApplyResources(this.cbOverview, "cbOverview");
            this.cbOverview.Checked = true;
            this.cbOverview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider1.SetHelpKeyword(this.cbOverview, resources.GetString("cbOverview.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbOverview, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbOverview.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbOverview, resources.GetString("cbOverview.HelpString"));
            this.cbOverview.Name = "cbOverview";
            this.helpProvider1.SetShowHelp(this.cbOverview, ((bool)(resources.GetObject("cbOverview.ShowHelp"))));
            this.cbOverview.UseVisualStyleBackColor = true;
            // 
            // cbPumps
            // 
            resources.ApplyResources(this.cbPumps, "cbPumps");
            this.cbPumps.Checked = true;
            this.cbPumps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider1.SetHelpKeyword(this.cbPumps, resources.GetString("cbPumps.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbPumps, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbPumps.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbPumps, resources.GetString("cbPumps.HelpString"));
            this.cbPumps.Name = "cbPumps";
            this.helpProvider1.SetShowHelp(this.cbPumps, ((bool)(resources.GetObject("cbPumps.ShowHelp"))));
            this.cbPumps.UseVisualStyleBackColor = true;
            // 
            // cbThermValves
            // 
            resources.ApplyResources(this.cbThermValves, "cbThermValves");
            this.helpProvider1.SetHelpKeyword(this.cbThermValves, resources.GetString("cbThermValves.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbThermValves, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbThermValves.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbThermValves, resources.GetString("cbThermValves.HelpString"));
            this.cbThermValves.Name = "cbThermValves";
            this.helpProvider1.SetShowHelp(this.cbThermValves, ((bool)(resources.GetObject("cbThermValves.ShowHelp"))));
            this.cbThermValves.UseVisualStyleBackColor = true;
            // 
            // cbStaticValves
            // 
            resources.ApplyResources(this.cbStaticValves, "cbStaticValves");
            this.cbStaticValves.Checked = true;
            this.cbStaticValves.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpProvider1.SetHelpKeyword(this.cbStaticValves, resources.GetString("cbStaticValves.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbStaticValves, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbStaticValves.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbStaticValves, resources.GetString("cbStaticValves.HelpString"));
            this.cbStaticValves.Name = "cbStaticValves";
            this.helpProvider1.SetShowHelp(this.cbStaticValves, ((bool)(resources.GetObject("cbStaticValves.ShowHelp"))));
            this.cbStaticValves.UseVisualStyleBackColor = true;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // DlgPrintProps
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPrintProps";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.pnlFlowpath.ResumeLayout(false);
            this.pnlFlowpath.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.CheckBox cbFlowpathes;
        private System.Windows.Forms.CheckBox cbOverview;
        private System.Windows.Forms.CheckBox cbPumps;
        private System.Windows.Forms.CheckBox cbThermValves;
        private System.Windows.Forms.CheckBox cbStaticValves;
        private System.Windows.Forms.Panel pnlFlowpath;
        private System.Windows.Forms.TextBox tbList;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.RadioButton rbBad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.RadioButton rbMinTemp;
        private System.Windows.Forms.CheckBox cbChangeLog;
        private System.Windows.Forms.CheckBox cbProjectState;
    }
}

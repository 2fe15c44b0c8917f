namespace Talrovel.Interface.DPNI
{
    partial class LabelOptionDlg
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnInsertItems;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDeleteAllItems;
        private System.Windows.Forms.Button btnInsertAllItems;
        private System.Windows.Forms.Button btnInsertItem;
        private System.Windows.Forms.ListBox lbTypes;
        private System.Windows.Forms.Button btnDeleteItems;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lbValues;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbSeparator;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbColumns;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbLabelDesc;
        private System.Windows.Forms.CheckBox cbAppLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnStdValues;
        private System.Windows.Forms.Button btnOK;
        private System.Data.DataColumn ID;
        private System.Windows.Forms.ListBox lbLabelTypes;
        private System.Windows.Forms.ComboBox cbPipeType;
        private System.Windows.Forms.Button btnStd;
        private System.Windows.Forms.TabControl Label;
        private System.Windows.Forms.TabPage tabLabels;
        private System.Windows.Forms.TabPage tabTypes;
        private System.Windows.Forms.CheckBox cbBadFlowPath;
        private System.Windows.Forms.CheckBox cbDNChanges;
        private System.Windows.Forms.Button btnSymConf;
    }
}

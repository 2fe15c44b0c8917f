/*
 * A label-configuration dialog that edits the LabelConfig DataSet owned by the passed DPNIPipeData
 * through WinForms data binding. The constructor fills the PipeLabels rows and the ValueTypes
 * lookup, then binds the controls of both tabs to PipeLabels, Types and the child TypeValues rows
 * of the current Types row. The Types tab assigns value keys to the current type by adding or
 * deleting TypeValues rows, and RefreshValues keeps lbValues showing only the keys not yet
 * assigned. Most edits call AcceptChanges at once, and OK, the standard buttons and closing go
 * through SaveLabelConfig.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Talrovel.Interface.Global;


namespace Talrovel.Interface.DPNI
{
    internal partial class LabelOptionDlg : BaseForm
    {                
        /// <summary>
        /// Shared source of every bound table; all handlers read and write LabelConfig through it.
        /// </summary>
        private DPNIPipeData          pipedata      = null;

        /// <summary>
        /// Maps each value key to its display text; the list boxes hold keys and the DrawItem
        /// handlers look the text up here.
        /// </summary>
        NameValueCollection           ValueTypes    = new NameValueCollection();

        public LabelOptionDlg(DPNIPipeData PipeData)
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {                
                this.InitializeComponent();
            }          
            this.pipedata = PipeData;
          
            // The pipe types and value types are loaded before any binding, so the bound lists see
            // complete tables on first display.
            this.TalrovelBase= PipeData.DPNIBase._talrovelBase;

            this.SetPipeTypes(PipeData.ModulPipeTypes);
            this.SetValueTypes(PipeData.GetSectionTecDataDesc());

            
            // Guarantees a current Types row, which the Types bindings and SetTypeName rely on.
            if (this.pipedata.LabelConfig.Tables["Types"].Rows.Count == 0)
            {
                CreateType();
            }

            this.lbLabelTypes.DataSource = this.pipedata.LabelConfig;
            this.lbLabelTypes.ValueMember = "PipeLabels.Name";
            
            this.cbPipeType.DataBindings.Add("Text",this.pipedata.LabelConfig,"PipeLabels.Type");


            this.cbType.DataSource = this.pipedata.LabelConfig;
            this.cbType.ValueMember = "Types.Name";
            

            this.cbAppLabel.DataBindings.Add("Checked",this.pipedata.LabelConfig,"Types.AppLabel");
            this.cbLabelDesc.DataBindings.Add("Checked",this.pipedata.LabelConfig,"Types.UseDescription");

            this.tbColumns.DataBindings.Add("Text",this.pipedata.LabelConfig,"Types.Columns");
            this.tbSeparator.DataBindings.Add("Text",this.pipedata.LabelConfig,"Types.Separator");

            this.lbTypes.DataSource = this.pipedata.LabelConfig; 
            // Navigates through the TypesTypeValues relation, so lbTypes shows only the TypeValues
            // rows of the current Types row.
            this.lbTypes.ValueMember = "Types.TypesTypeValues.Value"; 

            DataRow[] rows;

            rows=this.pipedata.LabelConfig.Tables["Params"].Select("Name='BadFlowPath'");

            // A flag counts as set only when a Params row exists and its Value is the string "1",
            // matching what the CheckedChanged handlers write; setting Checked here raises those
            // handlers, which write the same value back.
            this.cbBadFlowPath.Checked = ((rows.Length>0) && (rows[0]["Value"].ToString()=="1"));

            rows = this.pipedata.LabelConfig.Tables["Params"].Select("Name='DNChanges'");

            this.cbDNChanges.Checked = ((rows.Length > 0) && (rows[0]["Value"].ToString() == "1"));


            RefreshButtonState();

            // The symbol configuration button appears only when the configuration file exists at
            // construction time.
            this.btnSymConf.Visible = File.Exists(pipedata.SymbolBaseConfigFile);

        }



        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollten; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelOptionDlg));
            this.ID = new System.Data.DataColumn();
            this.Label = new System.Windows.Forms.TabControl();
            this.tabLabels = new System.Windows.Forms.TabPage();
            this.btnSymConf = new System.Windows.Forms.Button();
            this.cbDNChanges = new System.Windows.Forms.CheckBox();
            this.cbBadFlowPath = new System.Windows.Forms.CheckBox();
            this.cbPipeType = new System.Windows.Forms.ComboBox();
            this.lbLabelTypes = new System.Windows.Forms.ListBox();
            this.tabTypes = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbSeparator = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbColumns = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLabelDesc = new System.Windows.Forms.CheckBox();
            this.cbAppLabel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbValues = new System.Windows.Forms.ListBox();
            this.btnInsertItem = new System.Windows.Forms.Button();
            this.btnDeleteItems = new System.Windows.Forms.Button();
            this.btnInsertAllItems = new System.Windows.Forms.Button();
            this.btnDeleteAllItems = new System.Windows.Forms.Button();
            this.lbTypes = new System.Windows.Forms.ListBox();
            this.btnInsertItems = new System.Windows.Forms.Button();
            this.btnStdValues = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnStd = new System.Windows.Forms.Button();
            this.Label.SuspendLayout();
            this.tabLabels.SuspendLayout();
            this.tabTypes.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ID
            // 
            this.ID.ColumnName = "ID";
            this.ID.DataType = typeof(ushort);
            // 
            // Label
            // 
            this.Label.AccessibleDescription = null;
            this.Label.AccessibleName = null;
            resources.ApplyResources(this.Label, "Label");
            this.Label.BackgroundImage = null;
            this.Label.Controls.Add(this.tabLabels);
            this.Label.Controls.Add(this.tabTypes);
            this.Label.Font = null;
            this.Label.Name = "Label";
            this.Label.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.Label, resources.GetString("Label.ToolTip"));
            // 
            // tabLabels
            // 
            this.tabLabels.AccessibleDescription = null;
            this.tabLabels.AccessibleName = null;
            resources.ApplyResources(this.tabLabels, "tabLabels");
            this.tabLabels.BackgroundImage = null;
            this.tabLabels.Controls.Add(this.btnSymConf);
            this.tabLabels.Controls.Add(this.cbDNChanges);
            this.tabLabels.Controls.Add(this.cbBadFlowPath);
            this.tabLabels.Controls.Add(this.cbPipeType);
            this.tabLabels.Controls.Add(this.lbLabelTypes);
            this.tabLabels.Font = null;
            this.tabLabels.Name = "tabLabels";
            this.toolTip.SetToolTip(this.tabLabels, resources.GetString("tabLabels.ToolTip"));
            // 
            // btnSymConf
            // 
            this.btnSymConf.AccessibleDescription = null;
            this.btnSymConf.AccessibleName = null;
            resources.ApplyResources(this.btnSymConf, "btnSymConf");
            this.btnSymConf.BackgroundImage = null;
            this.btnSymConf.Font = null;
            this.btnSymConf.Name = "btnSymConf";
            this.toolTip.SetToolTip(this.btnSymConf, resources.GetString("btnSymConf.ToolTip"));
            this.btnSymConf.UseVisualStyleBackColor = true;
            this.btnSymConf.Click += new System.EventHandler(this.btnSymConf_Click);
            // 
            // cbDNChanges
            // 
            this.cbDNChanges.AccessibleDescription = null;
            this.cbDNChanges.AccessibleName = null;
            resources.ApplyResources(this.cbDNChanges, "cbDNChanges");
            this.cbDNChanges.BackgroundImage = null;
            this.cbDNChanges.Font = null;
            this.cbDNChanges.Name = "cbDNChanges";
            this.toolTip.SetToolTip(this.cbDNChanges, resources.GetString("cbDNChanges.ToolTip"));
            this.cbDNChanges.CheckedChanged += new System.EventHandler(this.cbDNChanges_CheckedChanged);
            // 
            // cbBadFlowPath
            // 
            this.cbBadFlowPath.AccessibleDescription = null;
            this.cbBadFlowPath.AccessibleName = null;
            resources.ApplyResources(this.cbBadFlowPath, "cbBadFlowPath");
            this.cbBadFlowPath.BackgroundImage = null;
            this.cbBadFlowPath.Font = null;
            this.cbBadFlowPath.Name = "cbBadFlowPath";
            this.toolTip.SetToolTip(this.cbBadFlowPath, resources.GetString("cbBadFlowPath.ToolTip"));
            this.cbBadFlowPath.CheckedChanged += new System.EventHandler(this.cbBadFlowPath_CheckedChanged);
            // 
            // cbPipeType
            // 
            this.cbPipeType.AccessibleDescription = null;
            this.cbPipeType.AccessibleName = null;
            resources.ApplyResources(this.cbPipeType, "cbPipeType");
            this.cbPipeType.BackgroundImage = null;
            this.cbPipeType.Font = null;
            this.cbPipeType.Items.AddRange(new object[] {
            resources.GetString("cbPipeType.Items"),
            resources.GetString("cbPipeType.Items1"),
            resources.GetString("cbPipeType.Items2"),
            resources.GetString("cbPipeType.Items3"),
            resources.GetString("cbPipeType.Items4")});
            this.cbPipeType.Name = "cbPipeType";
            this.toolTip.SetToolTip(this.cbPipeType, resources.GetString("cbPipeType.ToolTip"));
            this.cbPipeType.DropDown += new System.EventHandler(this.cbPipeType_DropDown);
            // 
            // lbLabelTypes
            // 
            this.lbLabelTypes.AccessibleDescription = null;
            this.lbLabelTypes.AccessibleName = null;
            resources.ApplyResources(this.lbLabelTypes, "lbLabelTypes");
            this.lbLabelTypes.BackgroundImage = null;
            this.lbLabelTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbLabelTypes.Font = null;
            this.lbLabelTypes.Name = "lbLabelTypes";
            this.toolTip.SetToolTip(this.lbLabelTypes, resources.GetString("lbLabelTypes.ToolTip"));
            this.lbLabelTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbLabelTypes_DrawItem);
            this.lbLabelTypes.SelectedIndexChanged += new System.EventHandler(this.lbLabelTypes_SelectedIndexChanged);
            // 
            // tabTypes
            // 
            this.tabTypes.AccessibleDescription = null;
            this.tabTypes.AccessibleName = null;
            resources.ApplyResources(this.tabTypes, "tabTypes");
            this.tabTypes.BackgroundImage = null;
            this.tabTypes.Controls.Add(this.groupBox3);
            this.tabTypes.Controls.Add(this.groupBox2);
            this.tabTypes.Controls.Add(this.groupBox1);
            this.tabTypes.Font = null;
            this.tabTypes.Name = "tabTypes";
            this.toolTip.SetToolTip(this.tabTypes, resources.GetString("tabTypes.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.btnDelete);
            this.groupBox3.Controls.Add(this.btnNew);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbType);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Font = null;
            this.btnDelete.Name = "btnDelete";
            this.toolTip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.AccessibleDescription = null;
            this.btnNew.AccessibleName = null;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.BackgroundImage = null;
            this.btnNew.Font = null;
            this.btnNew.Name = "btnNew";
            this.toolTip.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // cbType
            // 
            this.cbType.AccessibleDescription = null;
            this.cbType.AccessibleName = null;
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.BackgroundImage = null;
            this.cbType.Font = null;
            this.cbType.Name = "cbType";
            this.toolTip.SetToolTip(this.cbType, resources.GetString("cbType.ToolTip"));
            this.cbType.Leave += new System.EventHandler(this.SetTypeName);
            this.cbType.SelectedValueChanged += new System.EventHandler(this.cbType_SelectedValueChanged);
            this.cbType.DropDown += new System.EventHandler(this.SetTypeName);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.tbSeparator);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbColumns);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cbLabelDesc);
            this.groupBox2.Controls.Add(this.cbAppLabel);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // tbSeparator
            // 
            this.tbSeparator.AccessibleDescription = null;
            this.tbSeparator.AccessibleName = null;
            resources.ApplyResources(this.tbSeparator, "tbSeparator");
            this.tbSeparator.BackgroundImage = null;
            this.tbSeparator.Font = null;
            this.tbSeparator.Name = "tbSeparator";
            this.toolTip.SetToolTip(this.tbSeparator, resources.GetString("tbSeparator.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // tbColumns
            // 
            this.tbColumns.AccessibleDescription = null;
            this.tbColumns.AccessibleName = null;
            resources.ApplyResources(this.tbColumns, "tbColumns");
            this.tbColumns.BackgroundImage = null;
            this.tbColumns.Font = null;
            this.tbColumns.Name = "tbColumns";
            this.toolTip.SetToolTip(this.tbColumns, resources.GetString("tbColumns.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // cbLabelDesc
            // 
            this.cbLabelDesc.AccessibleDescription = null;
            this.cbLabelDesc.AccessibleName = null;
            resources.ApplyResources(this.cbLabelDesc, "cbLabelDesc");
            this.cbLabelDesc.BackgroundImage = null;
            this.cbLabelDesc.Font = null;
            this.cbLabelDesc.Name = "cbLabelDesc";
            this.toolTip.SetToolTip(this.cbLabelDesc, resources.GetString("cbLabelDesc.ToolTip"));
            // 
            // cbAppLabel
            // 
            this.cbAppLabel.AccessibleDescription = null;
            this.cbAppLabel.AccessibleName = null;
            resources.ApplyResources(this.cbAppLabel, "cbAppLabel");
            this.cbAppLabel.BackgroundImage = null;
            this.cbAppLabel.Font = null;
            this.cbAppLabel.Name = "cbAppLabel";
            this.toolTip.SetToolTip(this.cbAppLabel, resources.GetString("cbAppLabel.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbValues);
            this.groupBox1.Controls.Add(this.btnInsertItem);
            this.groupBox1.Controls.Add(this.btnDeleteItems);
            this.groupBox1.Controls.Add(this.btnInsertAllItems);
            this.groupBox1.Controls.Add(this.btnDeleteAllItems);
            this.groupBox1.Controls.Add(this.lbTypes);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // lbValues
            // 
            this.lbValues.AccessibleDescription = null;
            this.lbValues.AccessibleName = null;
            resources.ApplyResources(this.lbValues, "lbValues");
            this.lbValues.BackgroundImage = null;
            this.lbValues.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbValues.Font = null;
            this.lbValues.Name = "lbValues";
            this.lbValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip.SetToolTip(this.lbValues, resources.GetString("lbValues.ToolTip"));
            this.lbValues.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbValues_DrawItem);
            this.lbValues.SelectedIndexChanged += new System.EventHandler(this.lbValues_SelectedIndexChanged);
            // 
            // btnInsertItem
            // 
            this.btnInsertItem.AccessibleDescription = null;
            this.btnInsertItem.AccessibleName = null;
            resources.ApplyResources(this.btnInsertItem, "btnInsertItem");
            this.btnInsertItem.BackgroundImage = null;
            this.btnInsertItem.Font = null;
            this.btnInsertItem.Name = "btnInsertItem";
            this.btnInsertItem.TabStop = false;
            this.toolTip.SetToolTip(this.btnInsertItem, resources.GetString("btnInsertItem.ToolTip"));
            this.btnInsertItem.Click += new System.EventHandler(this.btnInsertItem_Click);
            // 
            // btnDeleteItems
            // 
            this.btnDeleteItems.AccessibleDescription = null;
            this.btnDeleteItems.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteItems, "btnDeleteItems");
            this.btnDeleteItems.BackgroundImage = null;
            this.btnDeleteItems.Font = null;
            this.btnDeleteItems.Name = "btnDeleteItems";
            this.btnDeleteItems.TabStop = false;
            this.toolTip.SetToolTip(this.btnDeleteItems, resources.GetString("btnDeleteItems.ToolTip"));
            this.btnDeleteItems.Click += new System.EventHandler(this.btnDeleteItems_Click);
            // 
            // btnInsertAllItems
            // 
            this.btnInsertAllItems.AccessibleDescription = null;
            this.btnInsertAllItems.AccessibleName = null;
            resources.ApplyResources(this.btnInsertAllItems, "btnInsertAllItems");
            this.btnInsertAllItems.BackgroundImage = null;
            this.btnInsertAllItems.Font = null;
            this.btnInsertAllItems.Name = "btnInsertAllItems";
            this.btnInsertAllItems.TabStop = false;
            this.toolTip.SetToolTip(this.btnInsertAllItems, resources.GetString("btnInsertAllItems.ToolTip"));
            this.btnInsertAllItems.Click += new System.EventHandler(this.btnInserAllItems_Click);
            // 
            // btnDeleteAllItems
            // 
            this.btnDeleteAllItems.AccessibleDescription = null;
            this.btnDeleteAllItems.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteAllItems, "btnDeleteAllItems");
            this.btnDeleteAllItems.BackgroundImage = null;
            this.btnDeleteAllItems.Font = null;
            this.btnDeleteAllItems.Name = "btnDeleteAllItems";
            this.btnDeleteAllItems.TabStop = false;
            this.toolTip.SetToolTip(this.btnDeleteAllItems, resources.GetString("btnDeleteAllItems.ToolTip"));
            this.btnDeleteAllItems.Click += new System.EventHandler(this.btnDeleteAllItems_Click);
            // 
            // lbTypes
            // 
            this.lbTypes.AccessibleDescription = null;
            this.lbTypes.AccessibleName = null;
            resources.ApplyResources(this.lbTypes, "lbTypes");
            this.lbTypes.BackgroundImage = null;
            this.lbTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbTypes.Font = null;
            this.lbTypes.Name = "lbTypes";
            this.lbTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.toolTip.SetToolTip(this.lbTypes, resources.GetString("lbTypes.ToolTip"));
            this.lbTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbTypes_DrawItem);
            this.lbTypes.SelectedIndexChanged += new System.EventHandler(this.lbValues_SelectedIndexChanged);
            // 
            // btnInsertItems
            // 
            this.btnInsertItems.AccessibleDescription = null;
            this.btnInsertItems.AccessibleName = null;
            resources.ApplyResources(this.btnInsertItems, "btnInsertItems");
            this.btnInsertItems.BackgroundImage = null;
            this.btnInsertItems.Font = null;
            this.btnInsertItems.Name = "btnInsertItems";
            this.toolTip.SetToolTip(this.btnInsertItems, resources.GetString("btnInsertItems.ToolTip"));
            this.btnInsertItems.Click += new System.EventHandler(this.btnInsertItem_Click);
            // 
            // btnStdValues
            // 
            this.btnStdValues.AccessibleDescription = null;
            this.btnStdValues.AccessibleName = null;
            resources.ApplyResources(this.btnStdValues, "btnStdValues");
            this.btnStdValues.BackgroundImage = null;
            this.btnStdValues.Font = null;
            this.btnStdValues.Name = "btnStdValues";
            this.toolTip.SetToolTip(this.btnStdValues, resources.GetString("btnStdValues.ToolTip"));
            this.btnStdValues.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnStd
            // 
            this.btnStd.AccessibleDescription = null;
            this.btnStd.AccessibleName = null;
            resources.ApplyResources(this.btnStd, "btnStd");
            this.btnStd.BackgroundImage = null;
            this.btnStd.Font = null;
            this.btnStd.Name = "btnStd";
            this.toolTip.SetToolTip(this.btnStd, resources.GetString("btnStd.ToolTip"));
            this.btnStd.Click += new System.EventHandler(this.btnStd_Click);
            // 
            // LabelOptionDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.btnStd);
            this.Controls.Add(this.btnStdValues);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Label);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelOptionDlg";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Click += new System.EventHandler(this.SetTypeName);
            this.Label.ResumeLayout(false);
            this.tabLabels.ResumeLayout(false);
            this.tabTypes.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// When the row count matches, rows are renamed in place so their other columns, such as
        /// the assigned Type, survive; a different count clears the table and adds one row per
        /// name, with only the first column set. Example: 3 rows and 3 names keep their types, 4
        /// names start over with 4 fresh rows.
        /// </summary>
        public void SetPipeTypes(string[] Values)
        {
            DataTable rows = this.pipedata.LabelConfig.Tables["PipeLabels"];
            if (rows.Rows.Count != Values.Length)
            {
                rows.Clear();
                foreach (string value in Values)
                {
                    object[] newrow = new object[] { value };
                    rows.Rows.Add(newrow);
                }
            }
            else
            {
                for (int i = 0; i < Values.Length; i++)
                {
                    rows.Rows[i]["Name"] = Values[i];
                }
            }
        }

        /// <summary>
        /// Splitting on both ';' and '=' yields alternating keys and texts. Example: "A=x;B=y;"
        /// gives ["A","x","B","y",""], length 5, so the loop runs for i = 0 and 2 and adds A and B.
        /// </summary>
        public void SetValueTypes(string ValueString)
        {
            char[] split = { ';', '=' };
            string[] resultString = ValueString.Split(split);
            ValueTypes.Clear();

            lbValues.Items.Clear();            
            for (int i = 0; i < resultString.Length - 2; i += 2)
            {
                // NameValueCollection.Add joins the texts of a repeated key with a comma rather
                // than replacing the first.
                ValueTypes.Add(resultString[i], resultString[i + 1]);
            }
            this.RefreshValues();
        }


        private void lbValues_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws the display text of the key, with alternating row colours and silver for
            // selected rows.
            if (e.Index >-1 && e.Index <  lbValues.Items.Count)
            {                
                string rowvalue=ValueTypes[((ListBox)sender).Items[e.Index].ToString()];

                Brush BackgroundBrush = null;
                if ((e.Index % 2) != 0) BackgroundBrush = DenPink; else BackgroundBrush = Brushes.White;
                if ((e.State & DrawItemState.Selected) != 0) BackgroundBrush = Brushes.Silver;

                e.Graphics.FillRectangle(BackgroundBrush, e.Bounds);
                e.Graphics.DrawString(rowvalue, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y);
            }          
        }

        /// <summary>
        /// Saves the configuration, then also writes the whole DataSet as XML without schema to
        /// LabelConfig.pc followed by the module ID, in the user config folder.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            this.pipedata.SaveLabelConfig();


            string filename = string.Format("{0}\\LabelConfig.pc{1}", AppInfo.GetUserConfigPath(true),pipedata.DPNIBase.GetModulID());

            this.pipedata.LabelConfig.WriteXml(filename, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Wired to cbType's Leave and DropDown and to the form's Click, so whatever was typed in
        /// cbType becomes the Name of the current Types row. Clearing the lbLabelTypes selection
        /// first hides the overlaid cbPipeType through its SelectedIndexChanged handler.
        /// </summary>
        private void SetTypeName(object sender, EventArgs e)
        {
            this.lbLabelTypes.SelectedItem = null;


            DataRowView row=(DataRowView)this.BindingContext[this.pipedata.LabelConfig, "Types"].Current;
            
            row.Row["Name"] = this.cbType.Text;

            this.pipedata.LabelConfig.AcceptChanges();

        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.CreateType();
        }

        /// <summary>
        /// Picks the smallest non-negative number not yet used as a type name. Example: with names
        /// "0", "1" and "3" the loop stops at 2. The remaining values fill the following columns in
        /// table order.
        /// </summary>
        private void CreateType()
        {                        
            int i = 0;
            while (this.pipedata.LabelConfig.Tables["Types"].Select(string.Format("Name='{0}'", i)).Length > 0) i++;
            object[] newrow = new object[] { i.ToString(), true, false, 1, "/"};
            this.pipedata.LabelConfig.Tables["Types"].Rows.Add(newrow);

            // Moving the binding position to the last row makes the new type current, so the bound
            // controls show it at once.
            this.BindingContext[this.pipedata.LabelConfig, "Types"].Position = this.pipedata.LabelConfig.Tables["Types"].Rows.Count - 1;

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRowView row = ((DataRowView)this.BindingContext[this.pipedata.LabelConfig, "Types"].Current);
            if (row!=null && row.Row!=null)
            {
                string str=string.Format(Talrovel_Interface.QUEST_DELETE_LABELTYPE, row.Row["Name"]);

                if (MessageBox.Show(this, str , Talrovel_Interface_DPNI.ATTENTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    row.Row.Delete();
                    this.pipedata.LabelConfig.AcceptChanges();
                }
            }
            // Recreates a type when the last one was deleted, so a current Types row always
            // exists.
            if (this.pipedata.LabelConfig.Tables["Types"].Rows.Count < 1)
            {
                CreateType();
            }

        }

        /// <summary>
        /// Also wired to btnInsertItems. Each selected key becomes a TypeValues row under the name
        /// shown in cbType; RefreshValues then drops those keys from lbValues because they now
        /// match a row.
        /// </summary>
        private void btnInsertItem_Click(object sender, EventArgs e)
        {
            foreach (object str in this.lbValues.SelectedItems)
            {
                object[] newrow = new object[] { cbType.Text, str };
                this.pipedata.LabelConfig.Tables["TypeValues"].Rows.Add(newrow);
            }

            RefreshButtonState();
            RefreshValues();

            this.pipedata.LabelConfig.AcceptChanges();
        }

        private void btnDeleteItems_Click(object sender, EventArgs e)
        {
            // The selection is copied first because deleting rows changes the bound list while it
            // would be enumerated.
            System.Collections.ArrayList itms = new System.Collections.ArrayList(this.lbTypes.SelectedItems);

            foreach (DataRowView row in itms)
            {
                row.Row.Delete();
            }
            RefreshButtonState();
            RefreshValues();
            this.pipedata.LabelConfig.AcceptChanges();

        }

        private void btnDeleteAllItems_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled so a type name containing one still forms a valid filter
            // expression.
            DataRow[] rows = this.pipedata.LabelConfig.Tables["TypeValues"].Select(string.Format("Name='{0}'", cbType.Text.Replace("'", "''")));
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
            RefreshButtonState();
            RefreshValues();
            this.pipedata.LabelConfig.AcceptChanges();
        }

        /// <summary>
        /// Assigns every key still listed in lbValues, that is every key not yet assigned to this
        /// type.
        /// </summary>
        private void btnInserAllItems_Click(object sender, EventArgs e)
        {
            foreach (object str in this.lbValues.Items)
            {
                object[] newrow = new object[] { cbType.Text, str };
                this.pipedata.LabelConfig.Tables["TypeValues"].Rows.Add(newrow);
            }

            RefreshButtonState();
            RefreshValues();

            this.pipedata.LabelConfig.AcceptChanges();
        }

        private void lbTypes_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1 && e.Index < lbTypes.Items.Count)
            {
                // Items are DataRowViews of child TypeValues rows; deleted rows are skipped, since
                // reading a field of a deleted row throws.
                DataRow row = ((DataRowView)((ListBox)sender).Items[e.Index]).Row;

                if (row.RowState == DataRowState.Deleted) return;
                string value=row["Value"].ToString();


                Brush BackgroundBrush = null;
                if ((e.Index % 2) != 0) BackgroundBrush = DenPink; else BackgroundBrush = Brushes.White;
                if ((e.State & DrawItemState.Selected) != 0) BackgroundBrush = Brushes.Silver;

                e.Graphics.FillRectangle(BackgroundBrush, e.Bounds);
                e.Graphics.DrawString(ValueTypes[value], e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y);
            }

        }

        /// <summary>
        /// Single-item buttons need a selection in their source list, the all-items buttons only a
        /// non-empty list.
        /// </summary>
        private void RefreshButtonState()
        {
            btnInsertItem.Enabled = this.lbValues.SelectedItems.Count > 0;
            btnDeleteItems.Enabled = this.lbTypes.SelectedItems.Count > 0;

            btnInsertAllItems.Enabled = this.lbValues.Items.Count > 0;
            btnDeleteAllItems.Enabled = this.lbTypes.Items.Count > 0;
        }

        /// <summary>
        /// Also handles lbTypes, so a selection change in either list updates the buttons.
        /// </summary>
        private void lbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtonState();
        }

        /// <summary>
        /// Rebuilt on every opening so it lists the current, non-deleted type names; its Text is
        /// bound to PipeLabels.Type, so picking one assigns that type to the current pipe.
        /// </summary>
        private void cbPipeType_DropDown(object sender, EventArgs e)
        {
            this.cbPipeType.Items.Clear();
            foreach (DataRow row in this.pipedata.LabelConfig.Tables["Types"].Rows)
            {

                if (row.RowState != DataRowState.Deleted)
                {
                    this.cbPipeType.Items.Add(row["Name"]);
                }
            }
        }

        /// <summary>
        /// Draws two columns: pipe name at 3 pixels and assigned type at 182 pixels, the offset
        /// where cbPipeType is overlaid.
        /// </summary>
        private void lbLabelTypes_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {                
                string pipevalue = ((DataRowView)((ListBox)sender).Items[e.Index]).Row["Name"].ToString();                
                string labelvalue = ((DataRowView)((ListBox)sender).Items[e.Index]).Row["Type"].ToString();

                Brush BackgroundBrush = null;
                
                if ((e.Index % 2) != 0) BackgroundBrush = DenPink; else BackgroundBrush = Brushes.White;
                if ((e.State & DrawItemState.Selected) != 0) BackgroundBrush = Brushes.Silver;

                e.Graphics.FillRectangle(BackgroundBrush, e.Bounds);
                e.Graphics.DrawString(pipevalue, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y + 3);
                e.Graphics.DrawString(labelvalue, e.Font, Brushes.Black, e.Bounds.X + 182, e.Bounds.Y + 3);
            }
        }

        /// <summary>
        /// Places cbPipeType over the type column of the selected row. Example: index 3 with
        /// ItemHeight 16 gives Top = list top + 50, Left = list left + 182, width = list width −
        /// 182.
        /// </summary>
        private void lbLabelTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbPipeType.Visible =(this.lbLabelTypes.SelectedItem!=null);
            this.cbPipeType.Top = this.lbLabelTypes.Top + this.lbLabelTypes.SelectedIndex  * lbLabelTypes.ItemHeight+2;
            this.cbPipeType.Left = this.lbLabelTypes.Left + 182;
            this.cbPipeType.ItemHeight = lbLabelTypes.ItemHeight;
            this.cbPipeType.Width = lbLabelTypes.Width - 2 - 180;
        }

        /// <summary>
        /// Rebuilds lbValues with every key in ValueTypes that has no TypeValues row for the type
        /// named in cbType; a null key is filtered as empty text, and quotes are doubled as above.
        /// </summary>
        private void RefreshValues()
        {
            this.lbValues.Items.Clear();
            for (int i=0;i<ValueTypes.Count;i++)
            {
                DataRow[] rows=this.pipedata.LabelConfig.Tables["TypeValues"].Select(string.Format("Name='{0}' and Value='{1}'",cbType.Text.Replace("'", "''"),(ValueTypes.GetKey(i) ?? "").Replace("'", "''")));
                if (rows.Length==0)
                {
                    this.lbValues.Items.Add(ValueTypes.GetKey(i));
                }
            }
        }

        private void cbType_SelectedValueChanged(object sender, EventArgs e)
        {
            RefreshValues();
        }

        /// <summary>
        /// The designer also sets DialogResult.OK on this button, so the dialog closes after
        /// saving.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.pipedata.SaveLabelConfig();
        }

        /// <summary>
        /// Clears the selection to hide cbPipeType, then reloads the configuration; AcceptChanges
        /// marks the loaded rows as unchanged.
        /// </summary>
        private void btnStd_Click(object sender, EventArgs e)
        {
            this.pipedata.SaveLabelConfig();
            this.lbLabelTypes.SelectedItem = null;
            this.pipedata.LoadLabelConfig("");
            this.pipedata.LabelConfig.AcceptChanges();
        }

        /// <summary>
        /// Finds or adds the BadFlowPath row in Params and stores "1" or "0", the form the
        /// constructor reads back.
        /// </summary>
        private void cbBadFlowPath_CheckedChanged(object sender, EventArgs e)
        {
            DataRow[] rows = this.pipedata.LabelConfig.Tables["Params"].Select("Name='BadFlowPath'");
            DataRow row;
            if (rows.Length>0)
            {
                row = rows[0];
            }
            else
            {
                row = this.pipedata.LabelConfig.Tables["Params"].NewRow();
                row["Name"] = "BadFlowPath";
                this.pipedata.LabelConfig.Tables["Params"].Rows.Add(row);
            }
            if (cbBadFlowPath.Checked)
            {
                row["Value"] = "1";
            }
            else
            {
                row["Value"] = "0";
            }
        }

        /// <summary>
        /// Same find-or-add pattern for the DNChanges row.
        /// </summary>
        private void cbDNChanges_CheckedChanged(object sender, EventArgs e)
        {
            DataRow[] rows = this.pipedata.LabelConfig.Tables["Params"].Select("Name='DNChanges'");
            DataRow row;
            if (rows.Length > 0)
            {
                row = rows[0];
            }
            else
            {
                row = this.pipedata.LabelConfig.Tables["Params"].NewRow();
                row["Name"] = "DNChanges";
                this.pipedata.LabelConfig.Tables["Params"].Rows.Add(row);
            }
            if (cbDNChanges.Checked)
            {
                row["Value"] = "1";
            }
            else
            {
                row["Value"] = "0";
            }
        }

        private void btnSymConf_Click(object sender, EventArgs e)
        {
            
            // The dialog is shown modally and disposed by the using block when it closes.
            using (var f = new SymConfDlg(this.pipedata.DPNIBase))
            {
                f.ShowDialog(this);
            }
        }

    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Interface.DPNI
{
    partial class SymConfDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymConfDlg));
            this.cbSymbolType = new System.Windows.Forms.ComboBox();
            this.lbValues = new System.Windows.Forms.ListBox();
            this.btnInsertItem = new System.Windows.Forms.Button();
            this.btnDeleteItems = new System.Windows.Forms.Button();
            this.btnInsertAllItems = new System.Windows.Forms.Button();
            this.btnDeleteAllItems = new System.Windows.Forms.Button();
            this.lbTypes = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.bntOK = new System.Windows.Forms.Button();
            this.btnSetStd = new System.Windows.Forms.Button();
            this.btnLoadStd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSeparator = new System.Windows.Forms.TextBox();
            this.tbColCount = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSymbolType
            // 
            this.cbSymbolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSymbolType.FormattingEnabled = true;
            this.cbSymbolType.Location = new System.Drawing.Point(115, 12);
            this.cbSymbolType.Name = "cbSymbolType";
            this.cbSymbolType.Size = new System.Drawing.Size(390, 21);
            this.cbSymbolType.TabIndex = 0;
            this.cbSymbolType.SelectedIndexChanged += new System.EventHandler(this.cbSymbolType_SelectedIndexChanged);
            // 
            // lbValues
            // 
            this.lbValues.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbValues.Location = new System.Drawing.Point(12, 119);
            this.lbValues.Name = "lbValues";
            this.lbValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbValues.Size = new System.Drawing.Size(200, 186);
            this.lbValues.TabIndex = 2;
            this.lbValues.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbValues_DrawItem);
            this.lbValues.SelectedIndexChanged += new System.EventHandler(this.lbValues_SelectedIndexChanged);
            // 
            // btnInsertItem
            // 
            this.btnInsertItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInsertItem.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertItem.Image")));
            this.btnInsertItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInsertItem.Location = new System.Drawing.Point(235, 127);
            this.btnInsertItem.Name = "btnInsertItem";
            this.btnInsertItem.Size = new System.Drawing.Size(40, 32);
            this.btnInsertItem.TabIndex = 4;
            this.btnInsertItem.TabStop = false;
            this.btnInsertItem.Click += new System.EventHandler(this.btnInsertItem_Click);
            // 
            // btnDeleteItems
            // 
            this.btnDeleteItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteItems.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteItems.Image")));
            this.btnDeleteItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteItems.Location = new System.Drawing.Point(235, 175);
            this.btnDeleteItems.Name = "btnDeleteItems";
            this.btnDeleteItems.Size = new System.Drawing.Size(40, 32);
            this.btnDeleteItems.TabIndex = 5;
            this.btnDeleteItems.TabStop = false;
            this.btnDeleteItems.Click += new System.EventHandler(this.btnDeleteItems_Click);
            // 
            // btnInsertAllItems
            // 
            this.btnInsertAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInsertAllItems.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertAllItems.Image")));
            this.btnInsertAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInsertAllItems.Location = new System.Drawing.Point(235, 223);
            this.btnInsertAllItems.Name = "btnInsertAllItems";
            this.btnInsertAllItems.Size = new System.Drawing.Size(40, 32);
            this.btnInsertAllItems.TabIndex = 6;
            this.btnInsertAllItems.TabStop = false;
            this.btnInsertAllItems.Click += new System.EventHandler(this.btnInsertAllItems_Click);
            // 
            // btnDeleteAllItems
            // 
            this.btnDeleteAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteAllItems.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAllItems.Image")));
            this.btnDeleteAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteAllItems.Location = new System.Drawing.Point(235, 263);
            this.btnDeleteAllItems.Name = "btnDeleteAllItems";
            this.btnDeleteAllItems.Size = new System.Drawing.Size(40, 32);
            this.btnDeleteAllItems.TabIndex = 7;
            this.btnDeleteAllItems.TabStop = false;
            this.btnDeleteAllItems.Click += new System.EventHandler(this.btnDeleteAllItems_Click);
            // 
            // lbTypes
            // 
            this.lbTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbTypes.Location = new System.Drawing.Point(305, 119);
            this.lbTypes.Name = "lbTypes";
            this.lbTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbTypes.Size = new System.Drawing.Size(200, 186);
            this.lbTypes.TabIndex = 3;
            this.lbTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbTypes_DrawItem);
            this.lbTypes.SelectedIndexChanged += new System.EventHandler(this.lbTypes_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(430, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(346, 331);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 8;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnSetStd
            // 
            this.btnSetStd.Location = new System.Drawing.Point(12, 331);
            this.btnSetStd.Name = "btnSetStd";
            this.btnSetStd.Size = new System.Drawing.Size(158, 23);
            this.btnSetStd.TabIndex = 10;
            this.btnSetStd.Text = "Als Standard übernehmen";
            this.btnSetStd.UseVisualStyleBackColor = true;
            this.btnSetStd.Click += new System.EventHandler(this.btnSetStd_Click);
            // 
            // btnLoadStd
            // 
            this.btnLoadStd.Location = new System.Drawing.Point(176, 331);
            this.btnLoadStd.Name = "btnLoadStd";
            this.btnLoadStd.Size = new System.Drawing.Size(155, 23);
            this.btnLoadStd.TabIndex = 11;
            this.btnLoadStd.Text = "Standardwerte verwenden";
            this.btnLoadStd.UseVisualStyleBackColor = true;
            this.btnLoadStd.Click += new System.EventHandler(this.btnLoadStd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Symbolgruppe";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbSeparator);
            this.groupBox1.Controls.Add(this.tbColCount);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(493, 63);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Trennzeichen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Spalten";
            // 
            // tbSeparator
            // 
            this.tbSeparator.Location = new System.Drawing.Point(375, 25);
            this.tbSeparator.MaxLength = 5;
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Size = new System.Drawing.Size(100, 20);
            this.tbSeparator.TabIndex = 1;
            this.tbSeparator.TextChanged += new System.EventHandler(this.tbSeparator_TextChanged);
            // 
            // tbColCount
            // 
            this.tbColCount.Location = new System.Drawing.Point(99, 25);
            this.tbColCount.MaxLength = 2;
            this.tbColCount.Name = "tbColCount";
            this.tbColCount.Size = new System.Drawing.Size(100, 20);
            this.tbColCount.TabIndex = 0;
            this.tbColCount.TextChanged += new System.EventHandler(this.tbColCount_TextChanged);
            // 
            // SymConfDlg
            // 
            this.AcceptButton = this.bntOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(525, 368);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLoadStd);
            this.Controls.Add(this.btnSetStd);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lbValues);
            this.Controls.Add(this.btnInsertItem);
            this.Controls.Add(this.btnDeleteItems);
            this.Controls.Add(this.btnInsertAllItems);
            this.Controls.Add(this.btnDeleteAllItems);
            this.Controls.Add(this.lbTypes);
            this.Controls.Add(this.cbSymbolType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymConfDlg";
            this.Text = "Symbolbeschriftung";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComboBox cbSymbolType;
        private ListBox lbValues;
        private Button btnInsertItem;
        private Button btnDeleteItems;
        private Button btnInsertAllItems;
        private Button btnDeleteAllItems;
        private ListBox lbTypes;
        private Button btnCancel;
        private Button bntOK;
        private Button btnSetStd;
        private Button btnLoadStd;
        private Label label1;
        private GroupBox groupBox1;
        private Label label3;
        private Label label2;
        private TextBox tbSeparator;
        private TextBox tbColCount;
    }
}

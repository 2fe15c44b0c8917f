/*
 * Edits, for each symbol group, which base values get a label element and the group's colcount and
 * separator, working on a clone of the pipe data's plot configuration checked against a clone of
 * its base configuration. The constructor fills the group combo from the base config and loads the
 * standard file if any group has no plotconfig entry. Selecting a group sets _activeNode;
 * RefreshBoxes then splits the group's base values into lbValues (no label yet) and lbTypes
 * (labelled). The move buttons add or remove label elements under _activeNode and then rebuild
 * both lists. Only OK writes the edited clone back to the pipe data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Talrovel.Interface.Delegates;
using Talrovel.Interface.Global;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Interface.DPNI
{
    internal partial class SymConfDlg : BaseForm
    {
        #region Membervariables

        /// <summary>
        /// Read-only source of groups under symbolconfig/group, each holding values/value entries
        /// with id and desc attributes; the lists show desc, and every handler maps desc back to id
        /// through this document.
        /// </summary>
        private readonly XmlDocument _baseConfig;
        /// <summary>
        /// Working copy edited in place; it reaches the pipe data only in bntOK_Click, so closing
        /// by any other way discards edits.
        /// </summary>
        private readonly XmlDocument _symConfig;
        /// <summary>
        /// The plotconfig/group element of the selected group, or null when the config has no such
        /// group; the text boxes and move buttons write through it.
        /// </summary>
        private XmlNode _activeNode;
        private string _activegroup = string.Empty;
        private readonly DPNIBase _dpniBase;

        #endregion

        #region Constructor

        public SymConfDlg(DPNIBase dpniBase)
        {
            InitializeComponent();
            TalrovelBase = dpniBase._talrovelBase;
            _dpniBase = dpniBase;

            // Cloning keeps every edit out of the pipe data's own documents until OK.
            _baseConfig = (XmlDocument)((DPNIPipeData)dpniBase.PipeData).symbolBaseConfig.Clone();
            _symConfig = (XmlDocument)((DPNIPipeData)dpniBase.PipeData).symbolPlottConfig.Clone();
            // Turns false when any base group has no plotconfig group; the standard file is then
            // loaded over the pipe data's copy.
            bool compleat = true;
            foreach (XmlNode node in _baseConfig.DocumentElement.ChildNodes)
            {
                var item = new CBNodeItem(node.Attributes["desc"].Value, node.Attributes["id"].Value);
                cbSymbolType.Items.Add(item);

                if (_symConfig.SelectSingleNode(@"plotconfig/group[@id=""" + item.Value + @"""]") == null)
                    compleat = false;
            }
            // Setting the index raises SelectedIndexChanged, which selects the first group; with
            // an empty combo this assignment throws.
            cbSymbolType.SelectedIndex = 0;

            //Wenn die Config nicht komplett ist die Standardkonfiguration laden (wurde eine neue Symbolbeschriftung eingefügt, kann dies der Fall sein)
            if (!compleat)
                btnLoadStd_Click(this, EventArgs.Empty);
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Assigning the text boxes fires their TextChanged handlers, which write the same values
        /// back into _activeNode; _activeNode is set first so those writes land in the new group,
        /// not the previous one.
        /// </summary>
        private void SelectNode(string node)
        {
            _activeNode = _symConfig.SelectSingleNode(@"plotconfig/group[@id=""" + node + @"""]");
            _activegroup = node;
            if (_activeNode != null)
            {
                tbColCount.Text = _activeNode.Attributes["colcount"].Value;
                tbSeparator.Text = _activeNode.Attributes["separator"].Value;
            }
            RefreshBoxes();
        }

        /// <summary>
        /// Stripes rows by index, odd rows DenPink and even rows white, with any selected row
        /// silver: index 3 unselected is DenPink, selected it is silver. Text starts 3 pixels in
        /// from the left edge.
        /// </summary>
        private void lbTypes_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1 when the list is empty, so only real items are
            // painted.
            if (e.Index > -1 && e.Index < lbTypes.Items.Count)
            {
                string str = (((ListBox)sender).Items[e.Index]).ToString();
                Brush backbrush = null;

                if (e.Index % 2 != 0)
                    backbrush = DenPink;
                else
                    backbrush = Brushes.White;
                if ((e.State & DrawItemState.Selected) != 0)
                    backbrush = Brushes.Silver;
                e.Graphics.FillRectangle(backbrush, e.Bounds);
                e.Graphics.DrawString(str, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Same striping and selection colours as lbTypes_DrawItem.
        /// </summary>
        private void lbValues_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1 && e.Index < lbValues.Items.Count)
            {
                string str = (((ListBox)sender).Items[e.Index]).ToString();
                Brush backbrush = null;

                if (e.Index % 2 != 0)
                    backbrush = DenPink;
                else
                    backbrush = Brushes.White;
                if ((e.State & DrawItemState.Selected) != 0)
                    backbrush = Brushes.Silver;
                e.Graphics.FillRectangle(backbrush, e.Bounds);
                e.Graphics.DrawString(str, e.Font, Brushes.Black, e.Bounds.X + 3, e.Bounds.Y);
            }
        }

        private void cbSymbolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectNode(((CBNodeItem)cbSymbolType.SelectedItem).Value);
        }

        #endregion

        #region Instancemethods

        /// <summary>
        /// Anzeigefelder loeschen und wieder fuellen
        /// </summary>
        private void RefreshBoxes()
        {
            // With no plotconfig group for the selection both lists are emptied and only the
            // buttons are updated.
            if (_activeNode == null)
            {
                lbTypes.Items.Clear();
                lbValues.Items.Clear();
                RefreshButtons();
                return;
            }
            string symid = _activeNode.Attributes["id"].Value;

            //Gruppe: clear
            lbTypes.Items.Clear();

            //Neue Gruppe: Values:                    
            lbValues.Items.Clear();
            // A base value goes to lbValues only while _activeNode has no label with its id.
            foreach (XmlNode node in _baseConfig.SelectNodes(@"symbolconfig/group[@id=""" + symid + @"""]/values/value"))
            {
                string id = node.Attributes["id"].Value;
                string desc = node.Attributes["desc"].Value;

                //Daten kommen nicht in der rechten Listbox vor
                if (_activeNode.SelectSingleNode(@"label[@id=""" + id + @"""]") == null)
                    lbValues.Items.Add(desc);
            }

            //Gruppe: new
            foreach (XmlNode node in _symConfig.SelectNodes(@"plotconfig/group[@id=""" + symid + @"""]/label"))
            {
                // Labels whose id has no base value are skipped, so they stay in the config but
                // are never shown or removed here; the rest appear in label order.
                string id = node.Attributes["id"].Value;
                XmlNode n = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@id=""" + id + @"""]");
                if (n != null)
                {
                    string desc = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@id=""" + id + @"""]").Attributes["desc"].Value;
                    lbTypes.Items.Add(desc);
                }
            }

            RefreshButtons();
        }

        /// <summary>
        /// Bulk buttons need items in their source list, single-move buttons need a selection
        /// there.
        /// </summary>
        private void RefreshButtons()
        {
            btnDeleteAllItems.Enabled = lbTypes.Items.Count > 0;
            btnInsertAllItems.Enabled = lbValues.Items.Count > 0;
            btnDeleteItems.Enabled = lbTypes.SelectedItems.Count > 0;
            btnInsertItem.Enabled = lbValues.SelectedItems.Count > 0;
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Each selected desc is matched to the first base value with that desc, so two values
        /// sharing a desc both resolve to the first id. Example: selecting "A" with id 3 appends a
        /// label with id 3 at the end of _activeNode, and "A" moves to the bottom of lbTypes. The
        /// lists are rebuilt only after the loop, because clearing lbValues inside it would change
        /// the SelectedItems being enumerated.
        /// </summary>
        private void btnInsertItem_Click(object sender, EventArgs e)
        {
            foreach (string cur in lbValues.SelectedItems)
            {
                //id zu desc holen
                string id = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@desc=""" + cur + @"""]").Attributes["id"].Value;

                //id im Attribut des element setzen
                XmlAttribute attr = _symConfig.CreateAttribute("id");
                attr.Value = id;
                XmlElement newChild = _symConfig.CreateElement("label");
                newChild.Attributes.Append(attr);
                _activeNode.AppendChild(newChild);
            }
            RefreshBoxes();
        }

        /// <summary>
        /// Maps each selected desc back to its id and removes the first label with that id from
        /// _activeNode.
        /// </summary>
        private void btnDeleteItems_Click(object sender, EventArgs e)
        {
            foreach (string cur in lbTypes.SelectedItems)
            {
                //id zu desc holen
                string id = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@desc=""" + cur + @"""]").Attributes["id"].Value;

                //ValueKnoten loeschen
                XmlNode labelNode = _activeNode.SelectSingleNode(@"label[@id=""" + id + @"""]");
                _activeNode.RemoveChild(labelNode);
            }
            RefreshBoxes();
        }

        /// <summary>
        /// Same as btnInsertItem_Click over every item in lbValues, so afterwards every base value
        /// of the group has a label and lbValues is empty.
        /// </summary>
        private void btnInsertAllItems_Click(object sender, EventArgs e)
        {
            foreach (string cur in lbValues.Items)
            {
                //id zu desc holen
                string id = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@desc=""" + cur + @"""]").Attributes["id"].Value;

                //id im Attribut des element setzen
                XmlAttribute attr = _symConfig.CreateAttribute("id");
                attr.Value = id;
                XmlElement newChild = _symConfig.CreateElement("label");
                newChild.Attributes.Append(attr);
                _activeNode.AppendChild(newChild);
            }
            RefreshBoxes();
        }

        /// <summary>
        /// Removes the label for each listed entry; labels without a base value were never listed
        /// and so remain.
        /// </summary>
        private void btnDeleteAllItems_Click(object sender, EventArgs e)
        {
            foreach (string cur in lbTypes.Items)
            {
                //id zu desc holen
                string id = _baseConfig.SelectSingleNode(@"symbolconfig/group[@id=""" + _activegroup + @"""]/values/value[@desc=""" + cur + @"""]").Attributes["id"].Value;

                //ValueKnoten loeschen
                XmlNode labelNode = _activeNode.SelectSingleNode(@"label[@id=""" + id + @"""]");
                _activeNode.RemoveChild(labelNode);
            }
            RefreshBoxes();
        }

        /// <summary>
        /// Selection changes only affect which single-move buttons are enabled.
        /// </summary>
        private void lbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        private void lbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        #endregion
        /// <summary>
        /// The working copy is assigned before SaveSymbolConfig runs, so the save call happens
        /// while the pipe data holds this dialog's document.
        /// </summary>
        private void bntOK_Click(object sender, EventArgs e)
        {
            ((DPNIPipeData)_dpniBase.PipeData).symbolPlottConfig = _symConfig;
            ((DPNIPipeData)_dpniBase.PipeData).SaveSymbolConfig();
            Close();
        }

        /// <summary>
        /// Saves the working copy, unsaved edits included, under the user config path with the
        /// module ID appended to the name; a module ID of 5 gives SymbolConfig.sc5. The pipe data
        /// itself is not updated.
        /// </summary>
        private void btnSetStd_Click(object sender, EventArgs e)
        {
            string path = AppInfo.GetUserConfigPath(true) + "\\SymbolConfig.sc" + _dpniBase.GetModulID();
            _symConfig.Save(path);


        }

        /// <summary>
        /// Loading replaces the whole document, which detaches the old _activeNode, so the current
        /// group is selected again to fetch its new node.
        /// </summary>
        private void btnLoadStd_Click(object sender, EventArgs e)
        {
            string file = AppInfo.GetConfigFileName("", "SymbolConfig.sc" + _dpniBase.GetModulID());
            _symConfig.Load(file);
            if (cbSymbolType.SelectedItem != null)
                SelectNode(((CBNodeItem)cbSymbolType.SelectedItem).Value);
            else
                RefreshBoxes();
        }

        /// <summary>
        /// Parses on every change and stores the normalised number, so "07" is saved as "7" while
        /// the box still shows "07". Empty or non-numeric text shows the exception message, returns
        /// focus and keeps the old attribute value; the designer's MaxLength of 2 limits input to
        /// values such as -9 to 99.
        /// </summary>
        private void tbColCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                _activeNode.Attributes["colcount"].Value = int.Parse(tbColCount.Text).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                tbColCount.Focus();
            }
        }

        /// <summary>
        /// Stored unchecked, including empty text, up to the designer's MaxLength of 5 characters.
        /// </summary>
        private void tbSeparator_TextChanged(object sender, EventArgs e)
        {
            _activeNode.Attributes["separator"].Value = tbSeparator.Text;
        }
    }

    /// <summary>
    /// Combo item pairing a shown description with a group id; ToString returns the description,
    /// which is what the combo displays.
    /// </summary>
    internal class CBNodeItem
    {
        #region Membervariables

        private readonly string desc = string.Empty;
        private readonly string value = string.Empty;

        #endregion

        #region Properties

        public string Desc
        {
            get { return desc; }
        }

        public string Value
        {
            get { return value; }
        }

        #endregion

        #region Constructors

        public CBNodeItem(string desc, string value)
        {
            this.desc = desc;
            this.value = value;
        }

        #endregion

        #region Classmethods

        /// <summary>
        /// Gibt den Wert zurück der in der Liste (Combobox) angezeigt werden soll
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return desc;
        }

        #endregion
    }
}

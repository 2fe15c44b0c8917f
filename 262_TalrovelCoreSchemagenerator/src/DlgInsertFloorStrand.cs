/*
 * Lets the user add one riser (strand) or one floor to the building data of the trade whose modul
 * attribute matches the given Modul, editing the caller's XmlDocument in place. Load scans that
 * trade's bd_floor and bd_strand lists, fills two combo boxes with before-first, between and
 * after-last positions, and caches the floor and strand counts. Both insert handlers depend on
 * those cached counts, so Load must run before either button is used. Each handler inserts the new
 * bd_strand or bd_floor, adds empty flat entries under strand_modul, rewrites every flat's
 * position indices and closes with DialogResult.OK. Flats are kept strand-major: one block of
 * floor-count flats per strand.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Zusammenfassung für DlgInsertFloorStrand.
	/// </summary>
	public class DlgInsertFloorStrand : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnInsertStrand;
		private System.Windows.Forms.ComboBox cbStrand;
		/// <summary>
		/// The caller's document; every change made here lands directly in it, and nothing is
		/// rolled back if the dialog fails partway.
		/// </summary>
		private System.Xml.XmlDocument m_xmlDoc;
		/// <summary>
		/// Filled by Load from the matching trade and read by both insert handlers;
		/// m_nLowestFloorIndex starts at base_level_index and is raised by one when a floor is
		/// inserted before the first one.
		/// </summary>
		private int m_nStrandCount, m_nFloorCount, m_nBaseLevelIndex, m_nLowestFloorIndex;
		/// <summary>
		/// Selects which project/trade element all handlers work on, compared against each trade's
		/// modul attribute.
		/// </summary>
		private Modul m_Modul;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cbFloor;
		private System.Windows.Forms.Button btnInsertFloor;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Keeps only a reference to the document, so the insert handlers edit the caller's XML
		/// directly.
		/// </summary>
		public DlgInsertFloorStrand(ref System.Xml.XmlDocument xmlDoc, Modul modul)
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();

			m_xmlDoc = xmlDoc;
			m_Modul = modul;
		}
		
		/// <summary>
		/// Meant to be read by the caller after the dialog closes; it equals the stored
		/// base_level_index, plus one if a floor was inserted before the first floor.
		/// </summary>
		public int GetLowestFloorIndex()
		{
			return m_nLowestFloorIndex;
		}

		private void DlgInsertFloorStrand_Load(object sender, System.EventArgs e)
		{
            foreach (System.Xml.XmlNode nodeSearch in m_xmlDoc.SelectNodes(@"project/trade"))
            {
                // Enum.Parse throws if a trade's modul attribute is missing or not a Modul name,
                // even for trades that come before the matching one.
                if ((Modul)Enum.Parse(typeof(Modul), nodeSearch.Attributes[@"modul"].Value) == m_Modul)
                {
                    System.Xml.XmlNode node = nodeSearch.SelectSingleNode(@"floor_modul");
                    Int32 nFloorCount = 0;

                    // Parsed with the shared culture, the same culture used when floor heights are
                    // written back; a missing attribute throws here.
                    m_nBaseLevelIndex = Int32.Parse(nodeSearch.SelectSingleNode(@"building_data").Attributes[@"base_level_index"].Value, MyGlobals.g_CultureInfo);
                    m_nLowestFloorIndex = m_nBaseLevelIndex;
                    String strComboEntry = "", strLabel1 = "", strLabel2 = "";
                    // Die Liste aller Geschosse durchgehn
                    foreach (System.Xml.XmlNode nodeFloor in nodeSearch.SelectNodes(@"building_data/floor_list/bd_floor"))
                    {
                        // The post-increment leaves nFloorCount equal to the number of bd_floor
                        // elements, which fixes the index of the closing entry.
                        if (nFloorCount++ == 0)
                        {
                            // erstes Geschoss: Label extrahiren und Daten in ComboBox eintragen
                            strLabel1 = nodeFloor.Attributes[@"label"].Value;
                            // The first floor only gets a 'before' entry; each following floor
                            // adds a 'between' entry pairing it with the previous label.
                            strComboEntry = String.Format(ResString.strNewFloorBefore, strLabel1);
                            cbFloor.Items.Add(strComboEntry);
                        }
                        else
                        {
                            // ansonsten: neuen Label extrahiren, Daten in ComboBox eintragen und neuen Label merken
                            strLabel2 = nodeFloor.Attributes[@"label"].Value;
                            strComboEntry = String.Format(ResString.strNewFloorBetween, strLabel1, strLabel2);
                            cbFloor.Items.Add(strComboEntry);
                            strLabel1 = strLabel2;
                        }
                    }
                    // Daten für das letztes Geschoss in ComboBox eintragen
                    strComboEntry = String.Format(ResString.strNewFloorAfter, strLabel1);
                    cbFloor.Items.Add(strComboEntry);
                    // With n floors the combo holds n+1 entries (before first, n-1 between, after
                    // last), so index n preselects 'after last'. Example: 3 floors give 4 entries
                    // and index 3.
                    cbFloor.SelectedIndex = nFloorCount;
                    Int32 nStrandCounter = 0;
                    String strLeft = ""; // der linke String
                    String strRight; // der rechte String
                    // Die Liste aller Stränge durchgehn
                    foreach (System.Xml.XmlNode nodeStrand in nodeSearch.SelectNodes(@"building_data/strand_list/bd_strand"))
                    {
                        // Same pattern as the floor combo: with k strands, entries 0..k-1 mean
                        // 'before strand i' and entry k means 'after the last strand'.
                        if (nStrandCounter++ == 0)
                        {
                            // erster Strang: Name extrahiren und Daten in ComboBox eintragen
                            strLeft = nodeStrand.Attributes[@"name"].Value;
                            strComboEntry = String.Format(ResString.strNewStrandBefore, strLeft);
                            cbStrand.Items.Add(strComboEntry);
                        }
                        else
                        {
                            // ansonsten: neuen Name extrahiren, Daten in ComboBox eintragen und neuen Name merken
                            strRight = nodeStrand.Attributes[@"name"].Value;
                            strComboEntry = String.Format(ResString.strNewStrandBetween, strLeft, strRight);
                            cbStrand.Items.Add(strComboEntry);
                            strLeft = strRight;
                        }
                    }
                    // Daten für den letzten Strang in ComboBox eintragen
                    strComboEntry = String.Format(ResString.strNewStrandAfter, strLeft);
                    cbStrand.Items.Add(strComboEntry);
                    // Preselects the 'after last strand' entry.
                    cbStrand.SelectedIndex = nStrandCounter;

                    // The insert handlers compare the combo index against these counts to tell the
                    // 'after last' entry from an ordinary position.
                    m_nStrandCount = nStrandCounter;
                    m_nFloorCount = nFloorCount;
                    // Only the first trade with a matching modul is used.
                    break;
               }
            }

            DlgWizard_Floors_Data data = new DlgWizard_Floors_Data();
            numericUpDown1.Value = data.m_nDefaultHeightValue;
            numericUpDown1.Minimum = 0;
            // This 0–1000 range is only the spinner's own limit; btnInsertFloor_Click separately
            // checks the height against the floor-height limits in checkValues.
            numericUpDown1.Maximum = 1000;
            numericUpDown1.Increment = DlgWizard_Floors_Data.m_nDefaultIncrement;
            numericUpDown1.DecimalPlaces = DlgWizard_Floors_Data.m_nDefaultDecimalPlaces;
            textBox1.Text = ResString.strNewStrand;
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Inserts a new bd_strand named from the text box, adds one flat per floor for it in
		/// strand_modul, then renumbers every flat.
		/// </summary>
		private void btnInsertStrand_Click(object sender, System.EventArgs e)
		{
            foreach (System.Xml.XmlNode nodeSearch in m_xmlDoc.SelectNodes(@"project/trade"))
            {
                if ((Modul)Enum.Parse(typeof(Modul), nodeSearch.Attributes[@"modul"].Value) == m_Modul)
                {
                    System.Xml.XmlNode node = nodeSearch.SelectSingleNode(@"building_data/strand_list");
                    System.Xml.XmlNodeList nodeStrandList = nodeSearch.SelectNodes(@"building_data/strand_list/bd_strand");
                    
                    // XML-Element erstellen für den neuen Strang
                    System.Xml.XmlElement xmlNewNode = m_xmlDoc.CreateElement(@"bd_strand");
                    xmlNewNode.SetAttribute(@"name", textBox1.Text);

                    System.Xml.XmlNode xmlSelNode;
                    // Index m_nStrandCount is the 'after last' entry, which has no strand of its
                    // own, so the new strand is anchored after the last existing one.
                    if (cbStrand.SelectedIndex == m_nStrandCount)
                    {
                        // neuen Strang an letzter Position einordnen
                        xmlSelNode = nodeStrandList[cbStrand.SelectedIndex - 1];
                        node.InsertAfter(xmlNewNode, xmlSelNode);
                    }
                    else
                    {
                        // neuen Strang an sonstiger Position einordnen
                        xmlSelNode = nodeStrandList[cbStrand.SelectedIndex];
                        // Any other index i means 'before strand i', so that strand is the anchor.
                        node.InsertBefore(xmlNewNode, xmlSelNode);
                    }
                    
                    // Geschoss-Knoten erstellen für den Strang in <trade>
                    System.Xml.XmlNode xmlInsertNode;
                    Boolean bInsertAfter;

                    // Flats are strand-major, m_nFloorCount per strand, so strand s starts at flat
                    // s * m_nFloorCount.
                    System.Xml.XmlNodeList nodeFloorList = nodeSearch.SelectNodes(@"strand_modul/flat");
                    if (cbStrand.SelectedIndex == m_nStrandCount)
                    {
                        // neuen Strang an letzter Stelle einfügen
                        bInsertAfter = true;
                        xmlInsertNode = nodeFloorList[(cbStrand.SelectedIndex - 1) * m_nFloorCount];
                        // Appending after the very last flat places the new strand's block at the
                        // end, matching its place in strand_list.
                        xmlInsertNode = nodeFloorList[nodeFloorList.Count - 1];
                    }
                    else
                    {
                        // neuen Strang an sonstiger Stelle einfügen
                        bInsertAfter = false;
                        // Example: 3 floors, 2 strands (6 flats), entry 1 chosen: the new flats go
                        // before flat 3, the first flat of strand 1.
                        xmlInsertNode = nodeFloorList[cbStrand.SelectedIndex * m_nFloorCount];
                    }

                    // Liste aller Geschosse im Verzeichnis 'building_data' durchlaufen
                    System.Xml.XmlNode nodeSM = nodeSearch.SelectSingleNode(@"strand_modul");
                    // One flat is built per floor, so the new strand gets as many flats as every
                    // other strand.
                    foreach (System.Xml.XmlNode nodeFloor in nodeSearch.SelectNodes(@"building_data/floor_list/bd_floor"))
                    {
                        // XML-Element neuen Geschoss erstellen
                        System.Xml.XmlElement elemXmlNode = m_xmlDoc.CreateElement(@"flat");

                        // "position"-Element erstellen und dem neuen Geschoss-Knoten hinzufügen
                        System.Xml.XmlElement xmlNewNodePos = m_xmlDoc.CreateElement(@"position");
                        // Both indices are placeholders; the renumbering loop below sets the real
                        // values.
                        xmlNewNodePos.SetAttribute(@"strand_index", "0");
                        xmlNewNodePos.SetAttribute(@"floor_index", "0");
                        elemXmlNode.AppendChild(xmlNewNodePos);
                        // "order"-Element erstellen und dem neuen Geschoss-Knoten hinzufügen
                        System.Xml.XmlElement xmlNewNodePos2 = m_xmlDoc.CreateElement(@"order");
                        elemXmlNode.AppendChild(xmlNewNodePos2);
                        // "side"-Element erstellen
                        System.Xml.XmlElement xmlNewNodeOrder = m_xmlDoc.CreateElement(@"side");
                        // Each flat gets an order element with one right and one left side, each
                        // labelled with the default room text.
                        xmlNewNodeOrder.SetAttribute(@"direction", "right");
                        xmlNewNodeOrder.SetAttribute(@"room_label", ResString.strRoomTextRight);
                        xmlNewNodePos2.AppendChild(xmlNewNodeOrder);
                        // "side"-Element erstellen und dem "order"-Element hinzufügen
                        System.Xml.XmlElement xmlNewNodeOrder2 = m_xmlDoc.CreateElement(@"side");
                        xmlNewNodeOrder2.SetAttribute(@"direction", "left");
                        xmlNewNodeOrder2.SetAttribute(@"room_label", ResString.strRoomTextLeft);
                        xmlNewNodePos2.AppendChild(xmlNewNodeOrder2);

                        if (bInsertAfter)
                            nodeSM.InsertAfter(elemXmlNode, xmlInsertNode);
                        else
                            nodeSM.InsertBefore(elemXmlNode, xmlInsertNode);

                        // Each new flat becomes the anchor for the next. All new flats are
                        // identical, so their order within the block makes no difference.
                        xmlInsertNode = elemXmlNode;
                    }


                    // Über die Liste alle neuen XML-Elemente laufen und 'strand_index' und 'floor_index' setzen
                    int nStrandIndex = 0, nFloorIndex = 0, nFloorCount = m_nFloorCount;
                    System.Xml.XmlNode nodePos;
                    // Walks all flats in document order and counts floor_index from 0 to
                    // m_nFloorCount-1 before moving to the next strand_index. Example with 3
                    // floors and 3 strands: (0,0),(0,1),(0,2),(1,0)…(2,2).
                    foreach (System.Xml.XmlNode nodeSearchFlat in nodeSearch.SelectNodes(@"strand_modul/flat"))
                    {
                        nodePos = nodeSearchFlat.SelectSingleNode(@"position");
                        if (nFloorIndex == nFloorCount)
                        {
                            nStrandIndex++;
                            nFloorIndex = 0;
                        }

                        nodePos.Attributes[@"floor_index"].Value = nFloorIndex.ToString();
                        nodePos.Attributes[@"strand_index"].Value = nStrandIndex.ToString();
                        nFloorIndex++;
                    }
                    break;
                }
            }

            // Returning OK tells the caller that the document was changed.
            this.DialogResult = DialogResult.OK;
            this.Close();
		}

		/// <summary>
		/// Inserts a new bd_floor with the entered height, relabels all floors, adds one flat per
		/// strand at the matching spot in each strand's block, then renumbers every flat.
		/// </summary>
		private void btnInsertFloor_Click(object sender, System.EventArgs e)
		{
            // check if the values are valid
            if (!this.checkValues())
            {
                // checkValues has already clamped the spinner to the allowed range; focusing it
                // and selecting its text lets the user check or retype the value before pressing
                // again.
                numericUpDown1.Focus();
                numericUpDown1.Select(0, numericUpDown1.Value.ToString().Length);
                return;
            }

            foreach (System.Xml.XmlNode nodeSearch in m_xmlDoc.SelectNodes(@"project/trade"))
            {
                if ((Modul)Enum.Parse(typeof(Modul), nodeSearch.Attributes[@"modul"].Value) == m_Modul)
                {
                    System.Xml.XmlNode node = nodeSearch.SelectSingleNode(@"building_data/floor_list");
                    System.Xml.XmlNodeList nodeFloorList = nodeSearch.SelectNodes(@"building_data/floor_list/bd_floor");
                    
                    // XML-Element erstellen für das neue Geschoss in Höhenliste
                    System.Xml.XmlElement xmlNewNode = m_xmlDoc.CreateElement(@"bd_floor");
                    // Written with the shared culture so that it parses back the same way
                    // base_level_index is read in Load.
                    xmlNewNode.SetAttribute(@"height", numericUpDown1.Value.ToString(MyGlobals.g_CultureInfo));
                    xmlNewNode.SetAttribute(@"distr", Distribution.DistFloor.ToString());

                    // das neue Geschoss in Höhenliste einordnen
                    System.Xml.XmlNode xmlSelNode;
                    Int32 nBaseLevelIndex = 0, nFrom, nTo, nCounter;
                    // Entries 0..m_nFloorCount-1 mean 'before floor i'; entry m_nFloorCount means
                    // 'after the last floor'.
                    if (cbFloor.SelectedIndex < m_nFloorCount)
                    {
                        // neues Geschoss einordnen vor einem bestehenden Geschoss
                        xmlSelNode = nodeFloorList[cbFloor.SelectedIndex];
                        node.InsertBefore(xmlNewNode, xmlSelNode);
                    }
                    else
                    {
                        // neues Geschoss einordnen nach einem bestehenden Geschoss
                        xmlSelNode = nodeFloorList[m_nFloorCount - 1];
                        node.InsertAfter(xmlNewNode, xmlSelNode);
                        nBaseLevelIndex = -m_nBaseLevelIndex;
                    }

                    // je nach Einordnung eines neuen Geschosses den Index-Bereich anpassen
                    if (cbFloor.SelectedIndex == 0)
                    {
                        // Inserting before the first floor moves every existing floor one step up,
                        // so numbering starts at -base and the stored lowest index grows by one.
                        // Example: base 1, 3 floors gives labels for -1..2 and base_level_index 2.
                        nBaseLevelIndex = -m_nBaseLevelIndex;
                        nFrom = nBaseLevelIndex;
                        nTo = nBaseLevelIndex + m_nFloorCount;
                        m_nLowestFloorIndex++;
                    }
                    else
                    {
                        // Any other position keeps the existing floors' numbers. Example: base 1,
                        // 3 floors gives labels for 0..3, and base_level_index stays 1.
                        nBaseLevelIndex = -m_nBaseLevelIndex + 1;
                        nFrom = nBaseLevelIndex;
                        nTo = nBaseLevelIndex + m_nFloorCount;
                    }

                    // Written in both cases, but it only changes when the floor was inserted at
                    // position 0.
                    nodeSearch.SelectSingleNode(@"building_data").Attributes[@"base_level_index"].Value = m_nLowestFloorIndex.ToString();

                    // Liste aller Geschosse im Verzeichnis 'building_data/floor_list' neu beschriften
                    LevelData data = new LevelData();
                    // The counter runs over all m_nFloorCount+1 floors, from nFrom up to nTo, in
                    // floor_list order.
                    foreach (System.Xml.XmlElement nodeFloor in node.SelectNodes(@"bd_floor"))
                        nodeFloor.SetAttribute(@"label", data.GetLevelName(nBaseLevelIndex++, nFrom, nTo));

                    // XML-Element erstellen für das neue Geschoss in Strangliste
                    nCounter = 0;

                    System.Xml.XmlNodeList nodeStrandList = nodeSearch.SelectNodes(@"building_data/strand_list/bd_strand");
                    foreach (System.Xml.XmlNode nodeStrand in nodeStrandList)
                    {
                        // XML-Element neuen Geschoss erstellen
                        System.Xml.XmlElement elemXmlNode = m_xmlDoc.CreateElement(@"flat");

                        // "position"-Element erstellen und dem neuen Geschoss-Knoten hinzufügen
                        System.Xml.XmlElement xmlNewNodePos = m_xmlDoc.CreateElement(@"position");
                        // The flat list is queried again on every pass so that it includes the
                        // flats already inserted for earlier strands.
                        System.Xml.XmlNode xmlFlatModel = nodeSearch.SelectSingleNode(@"strand_modul");
                        System.Xml.XmlNodeList xmlFlatModelList = nodeSearch.SelectNodes(@"strand_modul/flat");
                        xmlNewNodePos.SetAttribute(@"strand_index", "0");
                        xmlNewNodePos.SetAttribute(@"floor_index", "0");
                        elemXmlNode.AppendChild(xmlNewNodePos);
                        // "order"-Element erstellen und dem neuen Geschoss-Knoten hinzufügen
                        System.Xml.XmlElement xmlNewNodePos2 = m_xmlDoc.CreateElement(@"order");
                        elemXmlNode.AppendChild(xmlNewNodePos2);
                        // "side"-Element erstellen
                        System.Xml.XmlElement xmlNewNodeOrder = m_xmlDoc.CreateElement(@"side");
                        xmlNewNodeOrder.SetAttribute(@"direction", "right");
                        xmlNewNodeOrder.SetAttribute(@"room_label", ResString.strRoomTextRight);
                        xmlNewNodePos2.AppendChild(xmlNewNodeOrder);
                        // "side"-Element erstellen und dem "order"-Element hinzufügen
                        System.Xml.XmlElement xmlNewNodeOrder2 = m_xmlDoc.CreateElement(@"side");
                        xmlNewNodeOrder2.SetAttribute(@"direction", "left");
                        xmlNewNodeOrder2.SetAttribute(@"room_label", ResString.strRoomTextLeft);
                        xmlNewNodePos2.AppendChild(xmlNewNodeOrder2);

                        // die neue App-Flat-Node einordnen
                        System.Xml.XmlNode xmlSelNode2;
                        if (cbFloor.SelectedIndex <= m_nFloorCount)
                        {
                            // Earlier strands already hold one extra flat each, which is why
                            // nCounter is added. Within a block, flats run opposite to floor_list
                            // order, so the anchor is flat m_nFloorCount-1-selection of the block.
                            // Example: 3 floors, entry 0, second strand: 1*3+1+2 = 6, the last
                            // flat of that block.
                            xmlSelNode2 = xmlFlatModelList[nCounter * m_nFloorCount + nCounter + (m_nFloorCount - cbFloor.SelectedIndex - 1)];
                            xmlFlatModel.InsertAfter(elemXmlNode, xmlSelNode2);

                        }
                        else
                        {
                            xmlSelNode2 = xmlFlatModelList[nCounter * m_nFloorCount + nCounter + m_nFloorCount - 1];
                            xmlFlatModel.InsertBefore(elemXmlNode, xmlSelNode2);
                        }

                        nCounter++;
                    }

                    // Über die Liste alle neuen XML-Elemente laufen und 'strand_index' und 'floor_index' setzen
                    nCounter = 0;
                    // After the insert every strand holds m_nFloorCount+1 flats, so this is the
                    // block length used to step strand_index.
                    Int32 nIndex = 0, nFloorIndex = m_nFloorCount + 1;
                    System.Xml.XmlNode nodePos2;
                    foreach (System.Xml.XmlNode nodeSearchFlat in nodeSearch.SelectNodes(@"strand_modul/flat"))
                    {
                        nodePos2 = nodeSearchFlat.SelectSingleNode(@"position");
                        if (nIndex == nFloorIndex)
                        {
                            nCounter++;
                            nIndex = 0;
                        }

                        nodePos2.Attributes[@"floor_index"].Value = nIndex.ToString();
                        nodePos2.Attributes[@"strand_index"].Value = nCounter.ToString();
                        nIndex++;
                    }
                    break;
                }
            }

            // Returning OK tells the caller that the document was changed.
            this.DialogResult = DialogResult.OK;
            this.Close();
		}

		private void cbFloor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Checks the entered height against the floor-height limits. An out-of-range value is
        /// clamped to the nearest limit and false is returned, so the insert does not run and the
        /// user sees the corrected value.
        /// </summary>
        private Boolean checkValues()
        {
            decimal fHeight = Decimal.Parse(numericUpDown1.Value.ToString());
            if (fHeight < DlgWizard_Floors_Data.m_nMinFloorHeight)
            {
                // Setting Value here raises ValueChanged, whose handler does nothing.
                numericUpDown1.Value = DlgWizard_Floors_Data.m_nMinFloorHeight;
                return false;
            }

            if (fHeight > DlgWizard_Floors_Data.m_nMaxFloorHeight)
            {
                numericUpDown1.Value = DlgWizard_Floors_Data.m_nMaxFloorHeight;
                return false;
            }

            return true;
        }

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer-created components along with the form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two group boxes and applies their localized layout and help settings from the
		/// form's resources. It wires Load to DlgInsertFloorStrand_Load and the two buttons to
		/// their insert handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgInsertFloorStrand));
            this.btnInsertStrand = new System.Windows.Forms.Button();
            this.cbStrand = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFloor = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnInsertFloor = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInsertStrand
            // 
            this.btnInsertStrand.AccessibleDescription = null;
            this.btnInsertStrand.AccessibleName = null;
            resources.ApplyResources(this.btnInsertStrand, "btnInsertStrand");
            this.btnInsertStrand.BackgroundImage = null;
            this.btnInsertStrand.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnInsertStrand, null);
            this.helpProvider1.SetHelpNavigator(this.btnInsertStrand, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnInsertStrand.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnInsertStrand, null);
            this.btnInsertStrand.Name = "btnInsertStrand";
            this.helpProvider1.SetShowHelp(this.btnInsertStrand, ((bool)(resources.GetObject("btnInsertStrand.ShowHelp"))));
            this.btnInsertStrand.UseVisualStyleBackColor = true;
            this.btnInsertStrand.Click += new System.EventHandler(this.btnInsertStrand_Click);
            // 
            // cbStrand
            // 
            this.cbStrand.AccessibleDescription = null;
            this.cbStrand.AccessibleName = null;
            resources.ApplyResources(this.cbStrand, "cbStrand");
            this.cbStrand.BackgroundImage = null;
            this.cbStrand.Font = null;
            this.cbStrand.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbStrand, null);
            this.helpProvider1.SetHelpNavigator(this.cbStrand, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbStrand.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbStrand, null);
            this.cbStrand.Name = "cbStrand";
            this.helpProvider1.SetShowHelp(this.cbStrand, ((bool)(resources.GetObject("cbStrand.ShowHelp"))));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.cbStrand);
            this.groupBox1.Controls.Add(this.btnInsertStrand);
            this.groupBox1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox1, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox1, null);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label1, null);
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label1, null);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // textBox1
            // 
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackgroundImage = null;
            this.textBox1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.textBox1, null);
            this.helpProvider1.SetHelpNavigator(this.textBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.textBox1, null);
            this.textBox1.Name = "textBox1";
            this.helpProvider1.SetShowHelp(this.textBox1, ((bool)(resources.GetObject("textBox1.ShowHelp"))));
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbFloor);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.btnInsertFloor);
            this.groupBox2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox2, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox2, null);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label2, null);
            this.helpProvider1.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label2, null);
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // cbFloor
            // 
            this.cbFloor.AccessibleDescription = null;
            this.cbFloor.AccessibleName = null;
            resources.ApplyResources(this.cbFloor, "cbFloor");
            this.cbFloor.BackgroundImage = null;
            this.cbFloor.Font = null;
            this.cbFloor.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.cbFloor, null);
            this.helpProvider1.SetHelpNavigator(this.cbFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbFloor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbFloor, null);
            this.cbFloor.Name = "cbFloor";
            this.helpProvider1.SetShowHelp(this.cbFloor, ((bool)(resources.GetObject("cbFloor.ShowHelp"))));
            this.cbFloor.SelectedIndexChanged += new System.EventHandler(this.cbFloor_SelectedIndexChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.AccessibleDescription = null;
            this.numericUpDown1.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.numericUpDown1, null);
            this.helpProvider1.SetHelpNavigator(this.numericUpDown1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDown1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numericUpDown1, null);
            this.numericUpDown1.Name = "numericUpDown1";
            this.helpProvider1.SetShowHelp(this.numericUpDown1, ((bool)(resources.GetObject("numericUpDown1.ShowHelp"))));
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // btnInsertFloor
            // 
            this.btnInsertFloor.AccessibleDescription = null;
            this.btnInsertFloor.AccessibleName = null;
            resources.ApplyResources(this.btnInsertFloor, "btnInsertFloor");
            this.btnInsertFloor.BackgroundImage = null;
            this.btnInsertFloor.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnInsertFloor, null);
            this.helpProvider1.SetHelpNavigator(this.btnInsertFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnInsertFloor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnInsertFloor, null);
            this.btnInsertFloor.Name = "btnInsertFloor";
            this.helpProvider1.SetShowHelp(this.btnInsertFloor, ((bool)(resources.GetObject("btnInsertFloor.ShowHelp"))));
            this.btnInsertFloor.UseVisualStyleBackColor = true;
            this.btnInsertFloor.Click += new System.EventHandler(this.btnInsertFloor_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // DlgInsertFloorStrand
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, null);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgInsertFloorStrand";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.DlgInsertFloorStrand_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }
	}
}

/*
 * Added: the counterpart of DlgInsertFloorStrand (written from Handler_AMainForm's
 * cmdDelete_Floor_Strand, which hands the project document and reads GetLowestFloorIndex on OK).
 * It removes one floor or one strand of the trade from the document in place: the bd_floor with
 * one flat per strand (a strand's flats stand in reverse floor-list order, as the insert dialog
 * files them), or the bd_strand with its block of flats; then it renumbers every flat. Removing the
 * first floor of the list (the lowest) lowers the stored lowest floor index by one, and the floors
 * are labelled again from the lowest one up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Deletes one floor or one strand from a trade's part of the project XML, editing the document
    /// that was passed in. The constructor finds the trade node whose modul attribute parses to the
    /// requested Modul and reads its base_level_index. Each delete button runs DeleteFloor or
    /// DeleteStrand and then Finish. Both delete methods assume the flats are stored strand by
    /// strand, with FloorCount flats per strand. Finish renumbers every remaining flat from its
    /// list position and closes with OK, after which GetLowestFloorIndex holds the updated index.
    /// </summary>
    public class DlgDeleteFloorStrand : Form
    {
        readonly XmlDocument m_xmlDoc;
        readonly XmlNode m_trade;
        int m_nLowestFloorIndex;
        readonly ComboBox cbFloor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(10, 10, 200, 21) };
        readonly ComboBox cbStrand = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(10, 40, 200, 21) };

        public DlgDeleteFloorStrand(ref XmlDocument xmlDoc, Modul modul)
        {
            m_xmlDoc = xmlDoc;
            // If several trade nodes match the modul, the last one in document order is kept.
            foreach (XmlNode node in xmlDoc.SelectNodes("project/trade"))
                if ((Modul)Enum.Parse(typeof(Modul), node.Attributes["modul"].Value) == modul)
                    m_trade = node;
            m_nLowestFloorIndex = int.Parse(m_trade.SelectSingleNode("building_data").Attributes["base_level_index"].Value, MyGlobals.g_CultureInfo);

            Text = "Geschoss / Strang löschen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 105);
            foreach (XmlNode floor in m_trade.SelectNodes("building_data/floor_list/bd_floor"))
                cbFloor.Items.Add(floor.Attributes["label"].Value);
            foreach (XmlNode strand in m_trade.SelectNodes("building_data/strand_list/bd_strand"))
                cbStrand.Items.Add(strand.Attributes["name"].Value);
            // A button is enabled only when its list has more than one entry, so at least one
            // floor and one strand always remain.
            var btnFloor = new Button { Text = "Geschoss löschen", Bounds = new Rectangle(220, 9, 110, 23), Enabled = cbFloor.Items.Count > 1 };
            var btnStrand = new Button { Text = "Strang löschen", Bounds = new Rectangle(220, 39, 110, 23), Enabled = cbStrand.Items.Count > 1 };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(255, 75, 75, 23) };
            // Selecting the first entry means SelectedIndex is never -1 when an enabled button is
            // clicked.
            if (cbFloor.Items.Count > 0) cbFloor.SelectedIndex = 0;
            if (cbStrand.Items.Count > 0) cbStrand.SelectedIndex = 0;
            // The order matters: the delete runs first, and Finish then renumbers the flats
            // against the reduced floor count.
            btnFloor.Click += (s, e) => { DeleteFloor(cbFloor.SelectedIndex); Finish(); };
            btnStrand.Click += (s, e) => { DeleteStrand(cbStrand.SelectedIndex); Finish(); };
            Controls.AddRange(new Control[] { cbFloor, btnFloor, cbStrand, btnStrand, cancel });
            CancelButton = cancel;
        }

        /// <summary>
        /// Holds the parsed base_level_index, lowered by one if the first floor was deleted.
        /// </summary>
        public int GetLowestFloorIndex()
        {
            return m_nLowestFloorIndex;
        }

        /// <summary>
        /// Queried from the document on each read, so the count reflects a floor that has just been
        /// removed.
        /// </summary>
        int FloorCount
        {
            get { return m_trade.SelectNodes("building_data/floor_list/bd_floor").Count; }
        }

        /// <summary>
        /// Inside each strand's block, floor nFloor sits at offset nFloorCount - nFloor - 1, so the
        /// loop steps through the list one block at a time. With 3 floors and nFloor 0, it removes
        /// flats 2, 5, 8 and so on.
        /// </summary>
        void DeleteFloor(int nFloor)
        {
            // The count is read before the bd_floor is removed, so the stride still matches the
            // size of the current blocks.
            int nFloorCount = FloorCount;
            XmlNodeList flats = m_trade.SelectNodes("strand_modul/flat");
            for (int nFlat = nFloorCount - nFloor - 1; nFlat < flats.Count; nFlat += nFloorCount)
                flats[nFlat].ParentNode.RemoveChild(flats[nFlat]);
            XmlNode floor = m_trade.SelectNodes("building_data/floor_list/bd_floor")[nFloor];
            floor.ParentNode.RemoveChild(floor);

            // Only deleting the first listed floor changes the stored index, and the index never
            // goes below 0.
            if (nFloor == 0 && m_nLowestFloorIndex > 0)
                m_nLowestFloorIndex--;
            m_trade.SelectSingleNode("building_data").Attributes["base_level_index"].Value = m_nLowestFloorIndex.ToString();
            var data = new LevelData();
            // Labels are numbered upward from -lowest + 1. With a stored index of 1, the first
            // floor gets GetLevelName(0) (ground floor) and the next gets GetLevelName(1).
            int nIndex = -m_nLowestFloorIndex + 1;
            foreach (XmlElement node in m_trade.SelectNodes("building_data/floor_list/bd_floor"))
                node.SetAttribute("label", data.GetLevelName(nIndex++, 0, 0));
        }

        /// <summary>
        /// Removes the contiguous block of the strand's flats, for example flats 4 to 7 for strand
        /// 1 when there are 4 floors. The second condition stops the loop at the end of the list.
        /// </summary>
        void DeleteStrand(int nStrand)
        {
            int nFloorCount = FloorCount;
            XmlNodeList flats = m_trade.SelectNodes("strand_modul/flat");
            for (int nFlat = nStrand * nFloorCount; nFlat < (nStrand + 1) * nFloorCount && nFlat < flats.Count; nFlat++)
                flats[nFlat].ParentNode.RemoveChild(flats[nFlat]);
            XmlNode strand = m_trade.SelectNodes("building_data/strand_list/bd_strand")[nStrand];
            strand.ParentNode.RemoveChild(strand);
        }

        /// <summary>
        /// Because the floor button never removes the last floor, nFloorCount is at least 1 here.
        /// Flat n is assigned strand n / count and floor n % count, so with 3 floors flat 4 becomes
        /// strand 1, floor 1.
        /// </summary>
        void Finish()
        {
            int nFloorCount = FloorCount, nIndex = 0;
            foreach (XmlNode flat in m_trade.SelectNodes("strand_modul/flat"))
            {
                XmlNode pos = flat.SelectSingleNode("position");
                pos.Attributes["strand_index"].Value = (nIndex / nFloorCount).ToString();
                pos.Attributes["floor_index"].Value = (nIndex % nFloorCount).ToString();
                nIndex++;
            }
            // OK is set only on this path; the Cancel button is the dialog's only other way out.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

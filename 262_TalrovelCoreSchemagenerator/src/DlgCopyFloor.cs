/*
 * Added: picks where a floor is copied to (written from HandlerStrandCollection.ShowCopyDialog and
 * copyStrandAndFloor): a strand or all strands, a floor or all floors. "All strands" gives a null
 * TargetStrand, "all floors" a null TargetFloor; with all strands and one floor TargetFloor is that
 * floor of the first strand, and TargetFloorIndex names the floor on every strand.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgCopyFloor : Form
    {
        readonly StrandCollectionData m_data;
        readonly ComboBox m_comboStrand = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox m_comboFloor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public DlgCopyFloor(StrandCollectionData data, Handler_Floor handlerFloorSource)
        {
            m_data = data;
            Text = "Geschoss kopieren";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 110);
            m_comboStrand.Items.Add("alle Stränge");
            foreach (Handler_Strand strand in data.m_StrandList)
                m_comboStrand.Items.Add(strand.m_objCable.m_objCableData.m_strCableLabel);
            m_comboFloor.Items.Add("alle Geschosse");
            foreach (Level level in data.m_objLevels.m_LevelList)
                m_comboFloor.Items.Add(level.m_objLevelData.m_strLevelLabel);
            m_comboStrand.SelectedIndex = m_comboFloor.SelectedIndex = 0;
            m_comboStrand.SetBounds(10, 10, 280, 21);
            m_comboFloor.SetBounds(10, 40, 280, 21);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(134, 75, 75, 23) };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(215, 75, 75, 23) };
            Controls.AddRange(new Control[] { m_comboStrand, m_comboFloor, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Handler_Strand TargetStrand
        {
            get { return m_comboStrand.SelectedIndex > 0 ? (Handler_Strand)m_data.m_StrandList[m_comboStrand.SelectedIndex - 1] : null; }
        }

        public int TargetFloorIndex
        {
            get { return m_comboFloor.SelectedIndex - 1; }
        }

        public Handler_Floor TargetFloor
        {
            get
            {
                if (TargetFloorIndex < 0 || m_data.m_StrandList.Count == 0)
                    return null;
                Handler_Strand strand = TargetStrand ?? (Handler_Strand)m_data.m_StrandList[0];
                return (Handler_Floor)strand.m_Data.m_FloorList[TargetFloorIndex];
            }
        }
    }
}

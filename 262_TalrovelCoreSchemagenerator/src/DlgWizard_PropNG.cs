/*
 * Added: the wizard page of the gas layout (written from Handler_AMainForm, which clones
 * DataPropNG and loads m_dataProp from a project file): allocation and connection only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// The gas wizard page: a combo of Allocation names and one checkbox, mirrored to a
    /// DlgWizard_PropNG_Data object. The getter writes the control values into the held object and
    /// returns that same instance. The setter swaps in a new instance and shows its values.
    /// </summary>
    public class DlgWizard_PropNG : UserControl
    {
        public DlgWizard_PropNG_Data m_dataProp = new DlgWizard_PropNG_Data();
        readonly ComboBox m_comboAllocation = DlgWizard_PropTW.NewCombo(typeof(Allocation), 10);
        readonly CheckBox m_checkOnlyConnection = new CheckBox { Text = "nur Anschluss", Bounds = new Rectangle(10, 45, 200, 20) };

        public DlgWizard_PropNG()
        {
            Size = new Size(560, 330);
            Controls.AddRange(new Control[] { new Label { Text = "Anordnung", Bounds = new Rectangle(220, 13, 120, 20) }, m_comboAllocation,
                m_checkOnlyConnection });
            // Pushing the default data into the controls gives the combo a selection, which the
            // getter's Enum.Parse needs.
            DataPropNG = m_dataProp;
        }

        public DlgWizard_PropNG_Data DataPropNG
        {
            get
            {
                m_dataProp.m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), (string)m_comboAllocation.SelectedItem);
                m_dataProp.m_bOnlyConnection = m_checkOnlyConnection.Checked;
                return m_dataProp;
            }
            set
            {
                m_dataProp = value;
                // Selecting by enum name works because NewCombo fills the items with the enum's
                // names as strings.
                m_comboAllocation.SelectedItem = value.m_Allocation.ToString();
                m_checkOnlyConnection.Checked = value.m_bOnlyConnection;
            }
        }
    }
}

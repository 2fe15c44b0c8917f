/*
 * Added: the wizard page of the heating layout (written from Handler_AMainForm, which clones
 * DataPropHZ and loads m_dataProp from a project file): allocation, connection only and the
 * thermostat valve with preset; the strand valve keeps the value of the preview project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class DlgWizard_PropHZ : UserControl
    {
        public DlgWizard_PropHZ_Data m_dataProp = new DlgWizard_PropHZ_Data();
        readonly ComboBox m_comboAllocation = DlgWizard_PropTW.NewCombo(typeof(Allocation), 10);
        readonly CheckBox m_checkOnlyConnection = new CheckBox { Text = "nur Anschluss", Bounds = new Rectangle(10, 45, 200, 20) };
        readonly CheckBox m_checkMitRegler = new CheckBox { Text = "Thermostatventil voreinstellbar", Bounds = new Rectangle(10, 70, 220, 20) };

        public DlgWizard_PropHZ()
        {
            Size = new Size(560, 330);
            Controls.AddRange(new Control[] { new Label { Text = "Anordnung", Bounds = new Rectangle(220, 13, 120, 20) }, m_comboAllocation,
                m_checkOnlyConnection, m_checkMitRegler });
            DataPropHZ = m_dataProp;
        }

        public DlgWizard_PropHZ_Data DataPropHZ
        {
            get
            {
                m_dataProp.m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), (string)m_comboAllocation.SelectedItem);
                m_dataProp.m_bOnlyConnection = m_checkOnlyConnection.Checked;
                m_dataProp.m_bThermostatMitRegler = m_checkMitRegler.Checked;
                return m_dataProp;
            }
            set
            {
                m_dataProp = value;
                m_comboAllocation.SelectedItem = value.m_Allocation.ToString();
                m_checkOnlyConnection.Checked = value.m_bOnlyConnection;
                m_checkMitRegler.Checked = value.m_bThermostatMitRegler;
            }
        }
    }
}

/*
 * Added: the wizard page of the drinking-water layout (written from Handler_AMainForm, which
 * clones DataPropTW and loads m_dataProp from a project file): allocation, access side and
 * circulation of the strands and the switches of the preset; the fittings of the preset keep the
 * values of the preview project.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// The drinking-water wizard page: three enum combos built by NewCombo and seven checkboxes,
    /// mirrored to a DlgWizard_PropTW_Data object. NewCombo is also used by the gas page. The
    /// getter copies every control into the held object and returns it. The setter replaces the
    /// object and shows its values. The constructor calls the setter with the default data so that
    /// every combo has a selection.
    /// </summary>
    public class DlgWizard_PropTW : UserControl
    {
        /// <summary>
        /// Assigning this field directly does not update the controls. The next getter call then
        /// overwrites the new object's fields with whatever the controls show.
        /// </summary>
        public DlgWizard_PropTW_Data m_dataProp = new DlgWizard_PropTW_Data();
        /// <summary>
        /// The y offsets 10, 40 and 70 line up each combo with its label at 13, 43 and 73.
        /// </summary>
        readonly ComboBox m_comboAllocation = NewCombo(typeof(Allocation), 10);
        readonly ComboBox m_comboAccess = NewCombo(typeof(Access), 40);
        readonly ComboBox m_comboCirc = NewCombo(typeof(CircType), 70);
        readonly CheckBox m_checkOnlyConnection = new CheckBox { Text = "nur Anschluss", Bounds = new Rectangle(10, 105, 200, 20) };
        readonly CheckBox m_checkUseCircTW = new CheckBox { Text = "Zirkulation Kaltwasser", Bounds = new Rectangle(10, 130, 200, 20) };
        readonly CheckBox m_checkTWLoop = new CheckBox { Text = "Ringleitung Kaltwasser", Bounds = new Rectangle(10, 155, 200, 20) };
        readonly CheckBox m_checkTWWLoop = new CheckBox { Text = "Ringleitung Warmwasser", Bounds = new Rectangle(10, 180, 200, 20) };
        readonly CheckBox m_checkLastStrandArm = new CheckBox { Text = "Armatur am letzten Strang", Bounds = new Rectangle(10, 205, 200, 20) };
        readonly CheckBox m_checkBypass = new CheckBox { Text = "Bypass", Bounds = new Rectangle(10, 230, 200, 20) };
        readonly CheckBox m_checkDynamic = new CheckBox { Text = "dynamischer Strömungsteiler", Bounds = new Rectangle(10, 255, 200, 20) };

        public DlgWizard_PropTW()
        {
            Size = new Size(560, 330);
            Controls.AddRange(new Control[] { new Label { Text = "Anordnung", Bounds = new Rectangle(220, 13, 120, 20) }, m_comboAllocation,
                new Label { Text = "Zugang", Bounds = new Rectangle(220, 43, 120, 20) }, m_comboAccess,
                new Label { Text = "Zirkulation", Bounds = new Rectangle(220, 73, 120, 20) }, m_comboCirc,
                m_checkOnlyConnection, m_checkUseCircTW, m_checkTWLoop, m_checkTWWLoop, m_checkLastStrandArm, m_checkBypass, m_checkDynamic });
            DataPropTW = m_dataProp;
        }

        /// <summary>
        /// The combo uses DropDownList, so only the enum's names can be chosen. It starts with no
        /// selection, so callers must set one before anything parses SelectedItem.
        /// </summary>
        internal static ComboBox NewCombo(Type enumType, int nY)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(10, nY, 200, 21) };
            // The items are plain strings, so SelectedItem can be cast back to string for
            // Enum.Parse.
            combo.Items.AddRange(Array.ConvertAll(Enum.GetNames(enumType), s => (object)s));
            return combo;
        }

        /// <summary>The getter hands m_dataProp with the page's values; the setter shows the given data.</summary>
        public DlgWizard_PropTW_Data DataPropTW
        {
            get
            {
                // The name is parsed back with Enum.Parse, which round-trips with the setter's
                // ToString.
                m_dataProp.m_Allocation = (Allocation)Enum.Parse(typeof(Allocation), (string)m_comboAllocation.SelectedItem);
                m_dataProp.m_Access = (Access)Enum.Parse(typeof(Access), (string)m_comboAccess.SelectedItem);
                m_dataProp.m_bCircType = (CircType)Enum.Parse(typeof(CircType), (string)m_comboCirc.SelectedItem);
                m_dataProp.m_bOnlyConnection = m_checkOnlyConnection.Checked;
                m_dataProp.m_bUseCircTW = m_checkUseCircTW.Checked;
                m_dataProp.m_bTW_Loop = m_checkTWLoop.Checked;
                m_dataProp.m_bTWW_Loop = m_checkTWWLoop.Checked;
                m_dataProp.m_bLastStrandArm = m_checkLastStrandArm.Checked;
                m_dataProp.m_bBypass = m_checkBypass.Checked;
                m_dataProp.m_bDynamicStroemungsteilerTW = m_checkDynamic.Checked;
                return m_dataProp;
            }
            set
            {
                // The setter keeps the caller's reference, so later getter calls write into the
                // caller's object.
                m_dataProp = value;
                m_comboAllocation.SelectedItem = value.m_Allocation.ToString();
                m_comboAccess.SelectedItem = value.m_Access.ToString();
                m_comboCirc.SelectedItem = value.m_bCircType.ToString();
                m_checkOnlyConnection.Checked = value.m_bOnlyConnection;
                m_checkUseCircTW.Checked = value.m_bUseCircTW;
                m_checkTWLoop.Checked = value.m_bTW_Loop;
                m_checkTWWLoop.Checked = value.m_bTWW_Loop;
                m_checkLastStrandArm.Checked = value.m_bLastStrandArm;
                m_checkBypass.Checked = value.m_bBypass;
                m_checkDynamic.Checked = value.m_bDynamicStroemungsteilerTW;
            }
        }
    }
}

/*
 * A dialog with one grid row per valve of the given list, showing its name, section and setting.
 * On OK, each row's setting is parsed and written back to the valve at the same list index,
 * clamped to that valve's limits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    /// <summary>
    /// Lists the regulating valves of a heater with their settings; a changed setting is written to
    /// its valve on OK, within the valve's range.
    /// </summary>
    internal class DlgGlobalValveAdjustment : Form
    {
        private readonly List<BaseValve> _valves;
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };

        public DlgGlobalValveAdjustment(List<BaseValve> valves)
        {
            _valves = valves;
            Text = "Ventileinstellungen";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 360);

            _grid.Columns.Add("Valve", "Ventil");
            _grid.Columns.Add("Section", "Teilstrecke");
            _grid.Columns.Add("Adjustment", "Einstellung");
            // Only the setting column stays editable, and rows cannot be added or deleted, so the
            // grid keeps as many rows as the valve list.
            _grid.Columns[0].ReadOnly = _grid.Columns[1].ReadOnly = true;
            foreach (var valve in valves)
            {
                _grid.Rows.Add(valve.Name, valve.SectionId, valve.Adjustment);
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            ok.Click += Ok_Click;
            Controls.Add(_grid);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _valves.Count; i++)
            {
                // Text that does not parse as a double in the current culture leaves the valve's
                // setting unchanged. A parsed value is clamped: with limits 0 and 8, an entry of
                // 9.5 becomes 8 and -1 becomes 0.
                if (double.TryParse(Convert.ToString(_grid.Rows[i].Cells[2].Value), out double adjustment))
                {
                    var valve = _valves[i];
                    valve.Adjustment = Math.Max(valve.MinAdjustment, Math.Min(valve.MaxAdjustment, adjustment));
                }
            }
        }
    }
}

/*
 * A dialog over the simulation core's project settings: the hot water temperature at the heater
 * outlet, the circulation temperature at the inlet and the highest flow speed. The constructor
 * loads the three values into numeric fields. Ok_Click writes them back, the speed as a
 * StrömungsGeschwindigkeit in m/s, while Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    /// <summary>
    /// Edits the project settings of the simulation: the water temperatures at the heater outlet and
    /// at the circulation inlet, and the highest flow speed. They are written to the core only on OK.
    /// </summary>
    internal class DlgParams : Form
    {
        private readonly SimulationCore _simulationCore;
        /// <summary>
        /// Both temperature fields keep the default of zero decimal places and range from 0 to 100.
        /// The speed field takes 0 to 10 m/s in steps of 0.1, shown with two decimals.
        /// </summary>
        private readonly NumericUpDown _twwa = new NumericUpDown { Minimum = 0, Maximum = 100 };
        private readonly NumericUpDown _twza = new NumericUpDown { Minimum = 0, Maximum = 100 };
        private readonly NumericUpDown _vMax = new NumericUpDown { Minimum = 0, Maximum = 10, DecimalPlaces = 2, Increment = 0.1m };

        public DlgParams(SimulationCore simulationCore)
        {
            _simulationCore = simulationCore;
            Text = "Projekteinstellungen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 150);

            // A stored value outside its field's range makes this assignment throw
            // ArgumentOutOfRangeException, for example a Twwa of 120 or a VMax of 12 m/s.
            _twwa.Value = simulationCore.Twwa;
            _twza.Value = simulationCore.Twza;
            _vMax.Value = (decimal)simulationCore.VMax.InMeterProSec;

            var table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 100, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "Temperatur Wasser warm am Austritt [°C]", AutoSize = true }, 0, 0);
            table.Controls.Add(_twwa, 1, 0);
            table.Controls.Add(new Label { Text = "Temperatur Zirkulation am Eintritt [°C]", AutoSize = true }, 0, 1);
            table.Controls.Add(_twza, 1, 1);
            table.Controls.Add(new Label { Text = "max. Fließgeschwindigkeit [m/s]", AutoSize = true }, 0, 2);
            table.Controls.Add(_vMax, 1, 2);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 230, Top = 112 };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 315, Top = 112 };
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { table, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // The casts back to int drop any fraction, so a field value of 55.9 is stored as 55.
            _simulationCore.Twwa = (int)_twwa.Value;
            _simulationCore.Twza = (int)_twza.Value;
            _simulationCore.VMax = StrömungsGeschwindigkeit.FromMeterProSec((double)_vMax.Value);
        }
    }
}

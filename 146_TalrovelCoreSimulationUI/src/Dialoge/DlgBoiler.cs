/*
 * A modal Windows Forms dialog over one heater object. The constructor copies the heater's outlet
 * temperature and temperature spread into two numeric fields. Only the OK click handler writes the
 * edited numbers back, as Temperatur and TemperaturDifferenz values, so cancelling or closing the
 * window leaves the heater untouched.
 */
using System;
using System.Windows.Forms;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    /// <summary>
    /// Edits the settings of one water heater (or cooler) of the simulation: the water temperature at its
    /// outlet and the largest temperature spread of its circulation. They are written to the heater only on OK.
    /// </summary>
    internal class DlgBoiler : Form
    {
        private readonly Boiler _boiler;
        /// <summary>
        /// The outlet temperature field takes 0 to 100 °C with one decimal, while the spread field
        /// below takes -50 to 50 K, so a negative spread can be entered.
        /// </summary>
        private readonly NumericUpDown _outputTemperature = new NumericUpDown { Minimum = 0, Maximum = 100, DecimalPlaces = 1 };
        private readonly NumericUpDown _maxTempDiff = new NumericUpDown { Minimum = -50, Maximum = 50, DecimalPlaces = 1 };

        public DlgBoiler(Boiler boiler)
        {
            _boiler = boiler;
            Text = boiler.UserText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(400, 120);

            // The heater's current values must lie within the fields' ranges. Assigning a Value
            // outside Minimum..Maximum throws ArgumentOutOfRangeException, and then the dialog is
            // never built.
            _outputTemperature.Value = (decimal)boiler.OutputTemperature.InGradC;
            _maxTempDiff.Value = (decimal)boiler.MaxTempDiff.InKelvin;

            var table = new TableLayoutPanel { Dock = DockStyle.Top, Height = 70, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "Temperatur Wasser warm am Austritt [°C]", AutoSize = true }, 0, 0);
            table.Controls.Add(_outputTemperature, 1, 0);
            table.Controls.Add(new Label { Text = "max. Temperaturspreizung [K]", AutoSize = true }, 0, 1);
            table.Controls.Add(_maxTempDiff, 1, 1);

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 230, Top = 82 };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 315, Top = 82 };
            // Pressing Enter also raises this click through AcceptButton, so Ok_Click runs before
            // the dialog closes with DialogResult.OK.
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { table, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            _boiler.OutputTemperature = Temperatur.FromGradC((double)_outputTemperature.Value);
            _boiler.MaxTempDiff = TemperaturDifferenz.FromKelvin((double)_maxTempDiff.Value);
        }
    }
}

/*
 * Edits a valve's settings on a working copy and writes them back to the original only when OK is
 * pressed. The constructor builds a copy of the same concrete type, copies the original into it,
 * and sets the trackbar range in one of two ways: as indexes into the valve's discrete setting
 * table, or as tenths of its continuous adjustment range. RefreshData pushes the copy's values
 * into the controls. The trackbar, checkbox and pressure textbox write user changes back into the
 * copy, and a short timer delays the view redraw while the trackbar is dragged. Cancel discards
 * the copy and leaves the original untouched.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Simulation.UI.Annotations;
using Talrovel.Core.Simulation.UI.Properties;
using Talrovel.Core.Simulation.UI.Views;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.Dialoge
{
    public class DlgValve : Form
    {
        /// <summary>
        /// The valve passed in; it is read in the constructor and overwritten from the working copy
        /// only by btnOK_Click.
        /// </summary>
        private readonly Talrovel.Core.Simulation.Symbols.BaseValve _basevalve;

        /// <summary>
        /// Exposes _valve.PMax as display text, unit and a double, through the getter and setter
        /// lambdas given in the constructor.
        /// </summary>
        private readonly Talrovel.Common.DomainTypes.Globalization.DruckverlustHPaGlobalizer _pMaxGlobalizer;

        /// <summary>
        /// Working copy of the same concrete type as the original; all edits go here, so Cancel
        /// needs no undo.
        /// </summary>
        private readonly Talrovel.Core.Simulation.Symbols.BaseValve _valve;

        /// <summary>
        /// Fires once 10 ms after the last trackbar scroll event, so the full redraw runs only when
        /// dragging pauses.
        /// </summary>
        private readonly System.Windows.Forms.Timer _scrollDelayTimer;

        /// <summary>
        /// Numeric settings of the valve's kv table times ten, in table order, so trackbar
        /// positions index into it; null when the continuous range is used instead.
        /// </summary>
        private readonly int[] _verfügbareVentilEinstellungenX10;

        private System.ComponentModel.IContainer components;

        private Talrovel.Core.Simulation.UI.Views.DcsValveView dcsValveView1;

        private System.Windows.Forms.TrackBar sbValve;

        private System.Windows.Forms.Label lbAdjustment;

        private System.Windows.Forms.CheckBox cbValveActive;

        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.Button btnReset;

        private System.Windows.Forms.GroupBox gbValve;

        private System.Windows.Forms.TextBox tbPMax;

        private System.Windows.Forms.Label PMaxUnit;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.HelpProvider helpProvider1;

        public DlgValve(Talrovel.Core.Simulation.Symbols.BaseValve valve)
        {
            _scrollDelayTimer = new System.Windows.Forms.Timer();
            _scrollDelayTimer.Interval = 10;
            _scrollDelayTimer.Tick += new EventHandler(ScrollDelayTimer_Tick);
            InitializeComponent();
            _basevalve = valve;
            // Matching uses GetType equality, so each exact type matches only its own branch.
            if (valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ThermValve))
            {
                _valve = new Talrovel.Core.Simulation.Symbols.ThermValve(null);
            }
            if (valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ElectronicValve))
            {
                _valve = new Talrovel.Core.Simulation.Symbols.ElectronicValve(null);
            }
            if (valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.Valve))
            {
                _valve = new Talrovel.Core.Simulation.Symbols.Valve(null);
            }

            if (_basevalve.Armatur is IDrosselArmaturManuell armaturDrossel)
            {
                // Each characteristic key's numeric setting is scaled by ten and truncated, e.g.
                // 2.5 becomes 25; keys without a numeric setting become 0.
                _verfügbareVentilEinstellungenX10 = armaturDrossel.KvWertKennlinie.Kennlinie.Select(d =>
                    (int)((d.Key.TryGetEinstellungNumerisch() ?? 0) * 10)).ToArray();
                // Tables with two or fewer entries are dropped, and the continuous adjustment
                // range is used instead.
                if (_verfügbareVentilEinstellungenX10.Length > 2)
                {
                    sbValve.Minimum = 0;
                    sbValve.Maximum = _verfügbareVentilEinstellungenX10.Length - 1;
                }
                else
                    _verfügbareVentilEinstellungenX10 = null;
            }

            sbValve.SmallChange = 1;
            sbValve.LargeChange = 1;

            // The copy must be filled before the view and the globalizer read from _valve.
            _valve.Assign(_basevalve);
            dcsValveView1.Valve = _valve;
            _pMaxGlobalizer = new Talrovel.Common.DomainTypes.Globalization.DruckverlustHPaGlobalizer(() => _valve.PMax, v => _valve.PMax = v);
            // Continuous mode: trackbar units are tenths, e.g. MinAdjustment 0.5 gives Minimum 5,
            // and a large step moves one whole unit.
            if (_verfügbareVentilEinstellungenX10 == null)
            {
                sbValve.LargeChange = 10;
                sbValve.Minimum = (int)(_valve.MinAdjustment * 10.0);
                sbValve.Maximum = (int)(_valve.MaxAdjustment * 10.0);
            }
            // The range must be set first, because RefreshData assigns sbValve.Value and a
            // TrackBar throws when Value lies outside Minimum to Maximum.
            RefreshData();

            // In Map mode the editing group and Reset are disabled; OK still copies the unchanged
            // working copy back. This version's SimulationMode (Normal, Disinfect) has no map mode.
            var isBoilerInMapMode = false;

            gbValve.Enabled = !isBoilerInMapMode;
            btnReset.Enabled = !isBoilerInMapMode;
        }

        /// <summary>
        /// Commits the working copy; the button's DialogResult then closes the dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _basevalve.Assign(_valve);
        }

        /// <summary>
        /// After confirmation only the copy is reset; the original changes only if OK follows.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(this, Resources.DCSResetItem, Resources.DCSAttention, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _valve.Reset();
                RefreshData();
            }
        }

        private void cbValveActive_CheckedChanged(object sender, EventArgs e)
        {
            _valve.Active = cbValveActive.Checked;
            dcsValveView1.Refresh();
        }

        /// <summary>
        /// Pushes the copy's values into the controls. Setting tbPMax.Text and
        /// cbValveActive.Checked can raise their change handlers, which write the same values back
        /// into the copy.
        /// </summary>
        private void RefreshData()
        {
            tbPMax.Text = _pMaxGlobalizer.StringValue;
            PMaxUnit.Text = _pMaxGlobalizer.Unit;
            cbValveActive.Checked = _valve.Active;
            if (_valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ThermValve) || _valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ElectronicValve))
            {
                // ElectronicValve is also handled through this ThermValve cast.
                Talrovel.Core.Simulation.Symbols.ThermValve tValve = (Talrovel.Core.Simulation.Symbols.ThermValve)_valve;
                // An out-of-range adjustment is reset to XMin, not moved to the nearer bound.
                if (tValve.Adjustment < _valve.Armatur.Kennlinie.XMin || tValve.Adjustment > _valve.Armatur.Kennlinie.XMax)
                {
                    tValve.Adjustment = _valve.Armatur.Kennlinie.XMin;
                }
                int sbValvevalue = GetNewSbValveValue(tValve.Adjustment);
                sbValve.Value = sbValvevalue;
                lbAdjustment.Text = string.Format(Resources.DlgValve_ThermValve_Setting, tValve.Adjustment);
            }
            if (_valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.Valve))
            {
                Talrovel.Core.Simulation.Symbols.Valve sValve = (Talrovel.Core.Simulation.Symbols.Valve)_valve;
                // The static valve's Pv is clamped into the characteristic's XMin to XMax range.
                if (sValve.Pv < sValve.Armatur.Kennlinie.XMin)
                {
                    sValve.Pv = sValve.Armatur.Kennlinie.XMin;
                }
                if (sValve.Pv > sValve.Armatur.Kennlinie.XMax)
                {
                    sValve.Pv = sValve.Armatur.Kennlinie.XMax;
                }
                int sbValvevalue = GetNewSbValveValue(sValve.Pv);
                sbValve.Value = sbValvevalue;
                lbAdjustment.Text = string.Format(Resources.DlgValve_StaticValve_Setting, sValve.Pv, KvWertM3HGlobalizer.Global.GetDisplayString(sValve.KvSoll));
            }
            dcsValveView1.Refresh();
        }

        /// <summary>
        /// Maps a valve value to a trackbar position. With a table such as [0, 10, 25, 40], value
        /// 3.0 becomes 30, the nearest entry is 25 and the result is index 2. On a tie the earlier
        /// entry wins because OrderBy is stable. Without a table the result is tenths, so 3.0 gives
        /// 30.
        /// </summary>
        private int GetNewSbValveValue(double valveValue)
        {
            int sbValveValue;
            if (_verfügbareVentilEinstellungenX10 != null)
            {
                int iVentilStellung = (int)(valveValue * 10.0);
                int vIVentilStellung = _verfügbareVentilEinstellungenX10.OrderBy(v => System.Math.Abs(v - iVentilStellung)).First();
                sbValveValue = System.Array.IndexOf(_verfügbareVentilEinstellungenX10, vIVentilStellung);
            }
            else
            {
                sbValveValue = (int)(valveValue * 10.0);
            }
            return sbValveValue;
        }

        /// <summary>
        /// Runs once after scrolling pauses and does the full update, including the redraw.
        /// </summary>
        private void ScrollDelayTimer_Tick(object sender, EventArgs e)
        {
            _scrollDelayTimer.Stop();
            OnScroll(false);
        }

        /// <summary>
        /// Each scroll event updates the value and label at once but skips the view redraw, then
        /// restarts the timer so the redraw waits until events stop.
        /// </summary>
        private void sbValve_Scroll(object sender, EventArgs e)
        {
            OnScroll(true);
            _scrollDelayTimer.Stop();
            _scrollDelayTimer.Start();
        }

        /// <summary>
        /// Releasing the mouse does the full update at once and cancels the pending tick.
        /// </summary>
        private void SbValve_MouseUp(object sender, MouseEventArgs e)
        {
            _scrollDelayTimer.Stop();
            OnScroll(false);
        }

        /// <summary>
        /// Turns a trackbar position back into a valve value, the inverse of GetNewSbValveValue:
        /// index 2 in a table [0, 10, 25, 40] gives 2.5, and position 30 without a table gives 3.0.
        /// isFastUpdate skips only the view redraw.
        /// </summary>
        private void OnScroll(bool isFastUpdate)
        {
            double dValue;
            if (_verfügbareVentilEinstellungenX10 != null)
                dValue = _verfügbareVentilEinstellungenX10[sbValve.Value] / 10.0;
            else
                dValue = (((double)sbValve.Value) / 10.0);

            if (_valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ThermValve) || _valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.ElectronicValve))
            {
                Talrovel.Core.Simulation.Symbols.ThermValve tValve = (Talrovel.Core.Simulation.Symbols.ThermValve)_valve;
                tValve.Adjustment = dValue;
                if (!isFastUpdate)
                {
                    dcsValveView1.Refresh();
                }
                lbAdjustment.Text = string.Format(Resources.DlgValve_ThermValve_Setting, tValve.Adjustment);
            }
            if (_valve.GetType() == typeof(Talrovel.Core.Simulation.Symbols.Valve))
            {
                Talrovel.Core.Simulation.Symbols.Valve sValve = (Talrovel.Core.Simulation.Symbols.Valve)_valve;
                sValve.Pv = dValue;
                if (!isFastUpdate)
                {
                    dcsValveView1.Refresh();
                }
                lbAdjustment.Text = sValve.Pv.ToString("0.0");
                lbAdjustment.Text = string.Format(Resources.DlgValve_StaticValve_Setting, sValve.Pv, KvWertM3HGlobalizer.Global.GetDisplayString(sValve.KvSoll));
            }
        }

        /// <summary>
        /// Text that fails to parse with the current culture is ignored, so the copy keeps the last
        /// valid pressure.
        /// </summary>
        private void tbPMax_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(tbPMax.Text, out double dPmax))
            {
                _pMaxGlobalizer.DoubleValue = dPmax;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the trackbar range and value set here are replaced in the constructor.
        /// OK and Cancel close the dialog through their DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgValve));
            this.sbValve = new System.Windows.Forms.TrackBar();
            this.lbAdjustment = new System.Windows.Forms.Label();
            this.cbValveActive = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.gbValve = new System.Windows.Forms.GroupBox();
            this.PMaxUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPMax = new System.Windows.Forms.TextBox();
            this.dcsValveView1 = new Talrovel.Core.Simulation.UI.Views.DcsValveView();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.sbValve)).BeginInit();
            this.gbValve.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbValve
            // 
            resources.ApplyResources(this.sbValve, "sbValve");
            this.helpProvider1.SetHelpKeyword(this.sbValve, resources.GetString("sbValve.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.sbValve, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sbValve.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.sbValve, resources.GetString("sbValve.HelpString"));
            this.sbValve.LargeChange = 1;
            this.sbValve.Maximum = 59;
            this.sbValve.Minimum = 5;
            this.sbValve.Name = "sbValve";
            this.helpProvider1.SetShowHelp(this.sbValve, ((bool)(resources.GetObject("sbValve.ShowHelp"))));
            this.sbValve.Value = 59;
            this.sbValve.Scroll += new System.EventHandler(this.sbValve_Scroll);
            this.sbValve.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SbValve_MouseUp);
            // 
            // lbAdjustment
            // 
            resources.ApplyResources(this.lbAdjustment, "lbAdjustment");
            this.helpProvider1.SetHelpKeyword(this.lbAdjustment, resources.GetString("lbAdjustment.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lbAdjustment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lbAdjustment.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lbAdjustment, resources.GetString("lbAdjustment.HelpString"));
            this.lbAdjustment.Name = "lbAdjustment";
            this.helpProvider1.SetShowHelp(this.lbAdjustment, ((bool)(resources.GetObject("lbAdjustment.ShowHelp"))));
            // 
            // cbValveActive
            // 
            resources.ApplyResources(this.cbValveActive, "cbValveActive");
            this.helpProvider1.SetHelpKeyword(this.cbValveActive, resources.GetString("cbValveActive.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cbValveActive, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbValveActive.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cbValveActive, resources.GetString("cbValveActive.HelpString"));
            this.cbValveActive.Name = "cbValveActive";
            this.helpProvider1.SetShowHelp(this.cbValveActive, ((bool)(resources.GetObject("cbValveActive.ShowHelp"))));
            this.cbValveActive.UseVisualStyleBackColor = true;
            this.cbValveActive.CheckedChanged += new System.EventHandler(this.cbValveActive_CheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpKeyword(this.btnOK, resources.GetString("btnOK.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnOK, resources.GetString("btnOK.HelpString"));
            this.btnOK.Name = "btnOK";
            this.helpProvider1.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.helpProvider1.SetHelpKeyword(this.btnReset, resources.GetString("btnReset.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnReset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnReset.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnReset, resources.GetString("btnReset.HelpString"));
            this.btnReset.Name = "btnReset";
            this.helpProvider1.SetShowHelp(this.btnReset, ((bool)(resources.GetObject("btnReset.ShowHelp"))));
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gbValve
            // 
            resources.ApplyResources(this.gbValve, "gbValve");
            this.gbValve.Controls.Add(this.PMaxUnit);
            this.gbValve.Controls.Add(this.label1);
            this.gbValve.Controls.Add(this.tbPMax);
            this.gbValve.Controls.Add(this.dcsValveView1);
            this.gbValve.Controls.Add(this.sbValve);
            this.gbValve.Controls.Add(this.lbAdjustment);
            this.gbValve.Controls.Add(this.cbValveActive);
            this.helpProvider1.SetHelpKeyword(this.gbValve, resources.GetString("gbValve.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.gbValve, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("gbValve.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.gbValve, resources.GetString("gbValve.HelpString"));
            this.gbValve.Name = "gbValve";
            this.helpProvider1.SetShowHelp(this.gbValve, ((bool)(resources.GetObject("gbValve.ShowHelp"))));
            this.gbValve.TabStop = false;
            // 
            // PMaxUnit
            // 
            resources.ApplyResources(this.PMaxUnit, "PMaxUnit");
            this.helpProvider1.SetHelpKeyword(this.PMaxUnit, resources.GetString("PMaxUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.PMaxUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("PMaxUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.PMaxUnit, resources.GetString("PMaxUnit.HelpString"));
            this.PMaxUnit.Name = "PMaxUnit";
            this.helpProvider1.SetShowHelp(this.PMaxUnit, ((bool)(resources.GetObject("PMaxUnit.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpProvider1.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tbPMax
            // 
            resources.ApplyResources(this.tbPMax, "tbPMax");
            this.helpProvider1.SetHelpKeyword(this.tbPMax, resources.GetString("tbPMax.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tbPMax, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tbPMax.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tbPMax, resources.GetString("tbPMax.HelpString"));
            this.tbPMax.Name = "tbPMax";
            this.helpProvider1.SetShowHelp(this.tbPMax, ((bool)(resources.GetObject("tbPMax.ShowHelp"))));
            this.tbPMax.TextChanged += new System.EventHandler(this.tbPMax_TextChanged);
            // 
            // dcsValveView1
            // 
            resources.ApplyResources(this.dcsValveView1, "dcsValveView1");
            this.dcsValveView1.BackColor = System.Drawing.SystemColors.Window;
            this.dcsValveView1.ForceView = true;
            this.helpProvider1.SetHelpKeyword(this.dcsValveView1, resources.GetString("dcsValveView1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.dcsValveView1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dcsValveView1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.dcsValveView1, resources.GetString("dcsValveView1.HelpString"));
            this.dcsValveView1.Name = "dcsValveView1";
            this.helpProvider1.SetShowHelp(this.dcsValveView1, ((bool)(resources.GetObject("dcsValveView1.ShowHelp"))));
            this.dcsValveView1.Valve = null;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // DlgValve
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbValve);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgValve";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.sbValve)).EndInit();
            this.gbValve.ResumeLayout(false);
            this.gbValve.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

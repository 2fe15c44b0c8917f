/*
 * Copies the user's report choices into the print settings object passed to the constructor. It
 * writes only when OK is clicked, so Cancel leaves that object untouched. Two handlers enable the
 * flow path options and the list text box only while their controls are checked.
 */
using Talrovel.Core.Simulation.UI.Print;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talrovel.Core.Simulation.UI.Dialoge {
    internal partial class DlgPrintProps : Form {
        DcsPrintProps _props;

        public DlgPrintProps(DcsPrintProps props) {
            InitializeComponent();
            _props = props;
        }

        /// <summary>
        /// Runs before the form closes, since the OK button carries the OK dialog result. If no
        /// radio button is checked, ListType keeps its earlier value.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e) {

            if(rbAll.Checked) {
                _props.ListType = FlowpathListType.All;
            }

            if(rbBad.Checked) {
                _props.ListType = FlowpathListType.Bad;
            }

            if(rbMinTemp.Checked) {
                _props.ListType = FlowpathListType.MinTemp;
            }

            if(rbList.Checked) {
                _props.ListType = FlowpathListType.List;
            }

            _props.PrintOverview = cbOverview.Checked;
            _props.PrintChangeLog = cbChangeLog.Checked;
            _props.PrintProjectState = cbProjectState.Checked;
            _props.PrintPumps = cbPumps.Checked;
            _props.PrintStaticValveList = cbStaticValves.Checked;
            _props.PrintThermValveList = cbThermValves.Checked;
            _props.PrintFlowpathes = cbFlowpathes.Checked;

            // The text is copied even when a list type other than List is chosen.
            _props.FpFilter = tbList.Text;
        }

        private void cbFlowpathes_CheckedChanged(object sender, EventArgs e) {
            pnlFlowpath.Enabled = cbFlowpathes.Checked;
        }

        private void rbList_CheckedChanged(object sender, EventArgs e) {
            tbList.Enabled = rbList.Checked;
        }
    }
}

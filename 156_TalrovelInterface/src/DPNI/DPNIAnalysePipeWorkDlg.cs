/*
 * The analysis of the pipe work: lists the module analyser's items by group; running one (double
 * click or the button) lets the analyser have the calculation host select what it found in the
 * drawing. Written from its caller (DPNIPipeData.AnalysePipeWork) and DPNIPipeWorkAnalyser.
 */
using System;
using System.Windows.Forms;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DPNI
{
    internal class DPNIAnalysePipeWorkDlg : BaseForm
    {
        readonly DPNIPipeWorkAnalyser analyser;
        readonly TreeView tvItems = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public DPNIAnalysePipeWorkDlg(DPNIBase dpnibase, DPNIPipeWorkAnalyser analyser)
        {
            this.analyser = analyser;
            TalrovelBase = dpnibase._talrovelBase;
            Text = Talrovel_Interface_DPNI.AnalysePipeWork;
            Width = 400;
            Height = 320;
            ShowInTaskbar = false;

            var btnAnalyse = new Button { Text = Talrovel_Interface_DPNI.Analyse, Dock = DockStyle.Bottom };
            btnAnalyse.Click += (s, e) => Analyse(tvItems.SelectedNode);
            tvItems.NodeMouseDoubleClick += (s, e) => Analyse(e.Node);
            Controls.Add(tvItems);
            Controls.Add(btnAnalyse);

            if (analyser != null)
                foreach (AnalyserItem item in analyser.GetItems())
                {
                    TreeNode group = tvItems.Nodes[item.Group] ?? tvItems.Nodes.Add(item.Group, item.Group);
                    group.Nodes.Add(new TreeNode(item.Name) { Tag = item });
                    group.Expand();
                }
            dpnibase.CloseDialog += (modulID, dialog) =>
            {
                if (dialog == DpniDialog.ANALYSEPIPEWORKDLG)
                    Close();
            };
        }

        void Analyse(TreeNode node)
        {
            var item = node?.Tag as AnalyserItem;
            if (item != null)
                analyser.Analyse(this, item.ID);
        }
    }
}

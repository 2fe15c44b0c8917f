/*
 * The check of the pipe work: runs each pipe-work check (open connections, lines of length null) on
 * the module's trade of the pipe data and lists what each found; selecting a hit asks the CAD side to
 * select its objects. Modeless; the pipe data keeps it and shows it again, so closing hides it.
 * Written from its caller (DPNIPipeData.CheckPipeWork) and the checks it runs.
 */
using System;
using System.Windows.Forms;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DPNI
{
    internal class DPNICheckPipeWorkDlg : BaseForm
    {
        readonly DPNIBase dpnibase;
        readonly DPNIPipeWorkChecks checks = new DPNIPipeWorkChecks
        {
            new DPNIPipeWorkChecker_OpenConnection(),
            new DPNIPipeWorkChecker_LineWithNullLength()
        };
        readonly TreeView tvHits = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public DPNICheckPipeWorkDlg(DPNIBase dpnibase)
        {
            this.dpnibase = dpnibase;
            TalrovelBase = dpnibase._talrovelBase;
            Text = Talrovel_Interface_DPNI.CheckPipeWork;
            Width = 480;
            Height = 360;
            ShowInTaskbar = false;
            Controls.Add(tvHits);
            tvHits.AfterSelect += (s, e) => SelectHit(e.Node.Tag as Msg);
            dpnibase.CloseDialog += (modulID, dialog) =>
            {
                if (dialog == DpniDialog.CHECKPIPEWORKDLG)
                    Hide();
            };
        }

        /// <summary>The CAD window the dialog stays above.</summary>
        public IntPtr ParentHandle { get; set; }

        public new void Show()
        {
            RunChecks();
            if (!Visible)
            {
                if (ParentHandle != IntPtr.Zero)
                    Show(new ParentWindow(ParentHandle));
                else
                    base.Show();
            }
            Activate();
        }

        void RunChecks()
        {
            tvHits.BeginUpdate();
            tvHits.Nodes.Clear();
            var data = ((DPNIPipeData)dpnibase.PipeData).Data;
            foreach (IDPNIPipeWorkCeck check in checks)
            {
                DPNIMessageList hits = check.Check(data, dpnibase.ModulString);
                TreeNode node = tvHits.Nodes.Add(string.Format("{0} ({1})", check.Name, hits.Count));
                foreach (Msg hit in hits)
                    node.Nodes.Add(new TreeNode(hit.Text) { Tag = hit });
                node.Expand();
            }
            tvHits.EndUpdate();
        }

        void SelectHit(Msg hit)
        {
            if (hit == null)
                return;
            var project = dpnibase._talrovelBase.ActiveProject;
            project._selectedObjects.Clear();
            project._selectedObjects.AddRange(hit.selectedObjects);
            project.OnSelectObjects(dpnibase.ModulID);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        sealed class ParentWindow : IWin32Window
        {
            public ParentWindow(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}

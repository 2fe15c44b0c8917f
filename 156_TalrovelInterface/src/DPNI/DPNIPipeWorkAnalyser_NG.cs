/*
 * Offers three analyses, numbered 0, 5 and 6, that select fixed sections, used pipe types and used
 * pipe dimensions through dpnibase.iBaseHost. GetItems and the switch in Analyse share these
 * numbers. Both paths require ProjectInfo.Evaluate before anything is selected and show an
 * informational message box over owner otherwise.
 */
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.Global;

using Talrovel.Interface;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// analy ng
    /// </summary>
    class DPNIPipeWorkAnalyser_NG : DPNIPipeWorkAnalyser
    {
        /// <summary>
        /// Forwards dpnibase to the base class; no other setup is done.
        /// </summary>
        public DPNIPipeWorkAnalyser_NG(DPNIBase dpnibase)
            : base(dpnibase)
        {
        }
        public override AnalyserItemList GetItems()
        {
            // Unlike the other analysers, no insulation entries are listed, so numbers 1 to 4 are
            // absent from both this list and the switch.
            AnalyserItemList al = new AnalyserItemList();
            al.Add(new AnalyserItem(0, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_FixedDimensions));
            al.Add(new AnalyserItem(5, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_PipeTypes));
            al.Add(new AnalyserItem(6, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_PipeDimensions));
            return al;
        }
        /// <summary>
        /// Analysiert Leitungsweg
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="index"></param>
        public override void Analyse(System.Windows.Forms.IWin32Window owner, int index)
        {
            // Indices other than 0, 5 and 6 reach no case and do nothing.
            switch (index)
            {
                case 0://Analysiere festgelegte Leitungswege
                    // Without evaluation, only a message box is shown and the host is not called.
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectFixedSections();
                    break;
                case 5://Analysiere Rohrarten (verwendet)
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectUserSectionMaterial();
                    break;
                case 6://Analysiere Rohrdimensionen (verwendet)
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectUserSectionDN();
                    break;
            }

        }
    }
}

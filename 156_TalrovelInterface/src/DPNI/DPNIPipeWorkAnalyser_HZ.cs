/*
 * Provides the analyses for the HZ analyser: GetItems returns five numbered entries (0, 1, 2, 5,
 * 6), and Analyse maps each of those numbers to one host selection call. All five cases require
 * the project to have been evaluated. If ProjectInfo.Evaluate is false, the user sees an
 * informational message box over owner instead. Items 1 and 2 differ only in the argument given to
 * SelectNoInsulation.
 */
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.Global;

using Talrovel.Interface;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// analy hz
    /// </summary>
    class DPNIPipeWorkAnalyser_HZ : DPNIPipeWorkAnalyser
    {
        /// <summary>
        /// Hands the DPNIBase to the base class; nothing else is initialised here.
        /// </summary>
        public DPNIPipeWorkAnalyser_HZ(DPNIBase dpnibase)
            : base(dpnibase)
        {
        }
        public override AnalyserItemList GetItems()
        {
            AnalyserItemList al = new AnalyserItemList();
            al.Add(new AnalyserItem(0, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_FixedDimensions));
            // Entries 1 and 2 share the section-data group, and their numbers are also the
            // arguments 1 and 2 that Analyse passes to SelectNoInsulation.
            al.Add(new AnalyserItem(1, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_NotInsulateVL));
            al.Add(new AnalyserItem(2, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_NotInsulateRL));

            // Numbers 3 and 4 are unused here, so they are neither offered nor handled by a case.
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
            // Any index outside 0, 1, 2, 5 and 6 falls through the switch without effect.
            switch (index)
            {
                case 0://Analysiere festgelegte Leitungswege
                    // The Evaluate guard is repeated in each case rather than placed before the
                    // switch; moving it up would also show the message for indices that otherwise
                    // do nothing.
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectFixedSections();
                    break;
                case 1://Analysiere unisolierte VL Weg
                    // Uses SelectNoInsulation(1), while case 2 below uses 2; the rest of the
                    // branch matches case 2.
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectNoInsulation(1);
                    break;
                case 2://Analysiere unisolierte RL Weg
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectNoInsulation(2);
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

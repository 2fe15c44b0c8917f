/*
 * Offers the largest set of analyses, numbered 0 to 8, and runs the one chosen by index. Two
 * preconditions are used. The section-data analyses 0 to 3, 5 and 6 need ProjectInfo.Evaluate.
 * Items 4, 7 and 8 need ProjectInfo.Calculate and show the Error_MustCalculated text when it is
 * false. A failed check only displays an informational message box over owner. A passed check
 * hands the work to one Select method on dpnibase.iBaseHost.
 */
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Interface.Global;

using Talrovel.Interface;

namespace Talrovel.Interface.DPNI
{
    /// <summary>
    /// analy tw
    /// </summary>
    class DPNIPipeWorkAnalyser_TW : DPNIPipeWorkAnalyser
    {
        /// <summary>
        /// Passes dpnibase on to the base class; no other setup is done.
        /// </summary>
        public DPNIPipeWorkAnalyser_TW(DPNIBase dpnibase)
            : base(dpnibase)
        {
        }
        public override AnalyserItemList GetItems()
        {
            // Each entry carries its case number, a group resource and a label resource. Numbers 4
            // and 7 are grouped under Analysis_Flowpath, and all others under
            // Analysis_SectionData.
            AnalyserItemList al = new AnalyserItemList();

            al.Add(new AnalyserItem(0, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_FixedDimensions));
            // The three insulation entries, numbers 1 to 3, match the arguments that Analyse
            // passes to SelectNoInsulation for the same cases.
            al.Add(new AnalyserItem(1, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_NotInsulateTW));
            al.Add(new AnalyserItem(2, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_NotInsulateTWW));
            al.Add(new AnalyserItem(3, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_NotInsulateTWZ));

            // Item 4 is the first entry that needs a calculated project rather than an evaluated
            // one.
            al.Add(new AnalyserItem(4, Talrovel_Interface_DPNI.Analysis_Flowpath, Talrovel_Interface_DPNI.Analysis_FlowpathWithoutBalancePressure));

            al.Add(new AnalyserItem(5, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_PipeTypes));
            al.Add(new AnalyserItem(6, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_PipeDimensions));
            al.Add(new AnalyserItem(7, Talrovel_Interface_DPNI.Analysis_Flowpath, Talrovel_Interface_DPNI.Analysis_DischargeTime));
            al.Add(new AnalyserItem(8, Talrovel_Interface_DPNI.Analysis_SectionData, Talrovel_Interface_DPNI.Analysis_Flowspeed));

            return al;
        }
        /// <summary>
        /// Analysiert Leitungsweg
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="index"></param>
        public override void Analyse(System.Windows.Forms.IWin32Window owner, int index)
        {
            // Every number from 0 to 8 has a case here; any other index does nothing.
            switch (index)
            {
                case 0://Analysiere festgelegte Leitungswege
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectFixedSections();
                    break;
                // Cases 1, 2 and 3 differ only in the argument to SelectNoInsulation, which equals
                // the case number.
                case 1://Analysiere unisolierte TW Weg
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectNoInsulation(1);
                    break;
                case 2://Analysiere unisolierte TWW Weg
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectNoInsulation(2);
                    break;
                case 3://Analysiere unisolierte TWZ Weg
                    if (!dpnibase.ProjectInfo.Evaluate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustEvaluated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectNoInsulation(3);
                    break;
                case 4://Analysiere bauteilbezogenen Gesamtwiderstandsbeiwert
                    // Checks Calculate instead of Evaluate, so a project that is evaluated but not
                    // calculated still gets the message here.
                    if (!dpnibase.ProjectInfo.Calculate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustCalculated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectDPRest();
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
                case 7: //Ausstoßzeit TWW

                    // As in cases 4 and 8, only the Calculate flag is checked here; Evaluate is
                    // not consulted.
                    if (!dpnibase.ProjectInfo.Calculate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustCalculated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectFLPTWWLongTime();
                    break;
                case 8: //TSV
                    // This is the last case. Adding a new analysis needs a new GetItems entry and
                    // a case here with the same number.
                    if (!dpnibase.ProjectInfo.Calculate)
                        System.Windows.Forms.MessageBox.Show(owner, Talrovel_Interface_DPNI.Error_MustCalculated, Talrovel_Interface_DPNI.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                        dpnibase.iBaseHost.SelectTSV();
                    break;
            }
        }
    }
}

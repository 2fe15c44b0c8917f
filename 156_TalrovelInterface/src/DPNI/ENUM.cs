/*
 * Enumerations for the interface layer: DpniDialog values that CloseDialogDelegate passes, an
 * internal SectionType with explicit values -1 and 1, and a COM-visible ObjectDataType numbered 0
 * to 2.
 */
using System;
using System.Runtime.InteropServices;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Interface.DPNI
{
    public enum DpniDialog
    {
        SEARCHANDREPLACEDIALOG,
        CHECKPIPEWORKDLG,
        FLPDLG,
        SECDLG,
        ANALYSEPIPEWORKDLG,
        ADLDLG,
        MSGDLG
    }

    enum SectionType
    {
        Number = -1,
        Index = 1
    }

    [ComVisible(true)]
    public enum ObjectDataType
    {
        AutoMeasuring = 0,
        ElementData = 1,
        SectionData = 2
    }
}

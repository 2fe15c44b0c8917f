/*
 * The events of the Talrovel base and of the heating-load connection (HHInstance) as their raisers
 * call them. Written from their callers (TalrovelBase, HHInstance, DHCIPlan).
 */
using System.Runtime.InteropServices;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.ProjectServices;

namespace Talrovel.Interface.Delegates
{
    [ComVisible(false)]
    public delegate void ActiveProjectChangedDelegate(Project project);

    [ComVisible(false)]
    public delegate void DHCI_CreateCADObjectDelegate(IDHCIObj dhciObject);

    [ComVisible(false)]
    public delegate void DHCI_ChangeCADObjectDelegate(IDHCIObj dhciObject);

    [ComVisible(false)]
    public delegate void DHCI_DeleteCADObjectDelegate(string id);

    [ComVisible(false)]
    public delegate void DHCI_HCClosedDelegate(HHInstance sender);

    /// <summary>Ok: the split is accepted; gaubeSplittet: the CAD side asks for the recording to be repeated.</summary>
    [ComVisible(false)]
    public delegate void DHCI_SplitBtlsDelegate(IDHCIObjSplBtls splBtls, out bool ok, out bool gaubeSplittet);

    [ComVisible(false)]
    public delegate void DHCI_HCFileActionDelegate(DHCIFileActionAttribute fileAction, string filename, string guid, ref bool answer);

    [ComVisible(false)]
    public delegate void DHCI_VerbraucherChangedDelegate();

    [ComVisible(false)]
    public delegate void DHCI_UValuesChangedDelegate();

    [ComVisible(false)]
    public delegate void DHCI_HlReportDelegate();
}

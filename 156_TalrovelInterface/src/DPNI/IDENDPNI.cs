/*
 * Declares a dual COM interface that groups two bool-returning operations, BuildMSZ and PrintData,
 * with read-only accessors for the section and flow-path dialogs, pipe data, project info, module
 * info, messages and module ID.
 */
using System.Runtime.InteropServices;
using Talrovel.Interface.Global;


namespace Talrovel.Interface.DPNI
{
    [Guid("F0A683F6-CC44-46C3-A4A3-3F93D67D6285"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDenDPNI
    {
        bool BuildMSZ();
        bool PrintData();
        IDPNISectionDialog SectionDialog { get;}
        IDPNIFlowPathDialog FlowPathDialog { get; }
        IDPNIPipeData PipeData { get; }
        IDPNIProjectInfo ProjectInfo { get; }
        IModulInfo ModulInfo { get; }
        IMessages Messages { get; }
        int ModulID { get;}
    }
}

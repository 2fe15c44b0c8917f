/*
 * The heat-load module (HH) as the Talrovel base hands it out (ITalrovelBase.HH). Written from its
 * callers (the heat-load document of 168 and the DHCI provider of 271).
 */
namespace Talrovel.Interface.DHCI
{
    public interface IDenHH
    {
        IDHCIPlan DHCIPlan { get; }
        HHInstance ActiveHHInstance { get; }
        string GetLicenseArguments();
        bool ConnectToHC(int processID);
        void Focus();
        string GetGUID();
        bool SaveForHeizlastDocumentModus(string filename);
    }
}

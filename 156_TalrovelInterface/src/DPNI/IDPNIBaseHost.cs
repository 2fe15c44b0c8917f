/*
 * The calculation host of a pipe-network module (the module's calculation program, which the module
 * hands in when it creates its DPNIBase): what DPNIBase and the pipe data ask it. Written from its
 * callers (DPNIPipeData, DPNIProjectInfo, the pipe-work analysers, the section dialog and the
 * section cache).
 */
namespace Talrovel.Interface.DPNI
{
    public interface IDPNIBaseHost
    {
        bool HasDeckblatt { get; set; }
        bool HasZeichnung { get; set; }
        bool HasUebersicht { get; set; }
        bool HasErfasst { get; set; }
        bool HasBerechnet { get; set; }
        bool HasMSZ { get; set; }
        bool HasPlott { get; set; }

        bool Calc();
        bool Evaluate(string upwFileName, double scale, bool showOptions);
        void Freeze();
        void DeFrost();
        bool SearchAndReplace(string id);
        void ClearTSTDatenFile();

        int GetFlowPathCount();
        int GetFlowPathSectionCount(int flowPath);
        int GetFlowPathSectionID(int flowPath, int sectionIndex);
        int GetSectionFlowPath(int sectionID);
        bool GetIsSecInFlowPath(int section, int flowPath);
        bool GetHasSameDnAsPrev(int section);
        int GetSectionType(int section);
        string GetSectionTecDataDesc();
        string GetSectionTecDataUnits();
        int GetUnusedObjectsCount();
        string GetUnusedObjectID(int index);

        int GetSymbolFlowPath(string symbolID);
        int GetSymbolKennung(string symbolID);
        string GetSymbolType(string symbolID);
        string GetSymbolValue(string symbolID, string type, string valueID);
        string GetSymbolValues(string symbolID);

        // What the section cache (DataCache.TeilstreckenInfos) reads of each section and symbol.
        string GetSectionTecData(int section);
        int GetSectionSymbolCount(int section);
        string GetSectionSymbolID(int section, int symbolIndex);
        string GetSymbolTecData(string symbolID);

        // The host's window of a section's data (DPNISectionDialog): shows it for a section (and a
        // flow path, -1 for none), the section it shows, whether it is open, and closes it.
        bool ShowSectionData(int section, int flowPath, bool multiSelect);
        int GetCurrentTSNr();
        bool SectionDataVisible();
        void CloseSectionData();

        void SelectFixedSections();
        void SelectNoInsulation(int kind);
        void SelectUserSectionMaterial();
        void SelectUserSectionDN();
        void SelectTSV();
        void SelectFLPTWWLongTime();
        void SelectDPRest();
    }
}

// Stand-in for the calculation host of a pipe-network module (the module's calculation program,
// which is not rebuilt here): it answers from a small text file of "name=value" lines made for the
// example (desc = the section values "id=description;...", units = their units "id=unit;...") and
// has no calculated network (no flow paths, sections or symbols), so the label dialogs can run.
namespace DialogExample
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Talrovel.Interface.DPNI;

    internal sealed class ExampleCalcHost : IDPNIBaseHost
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public ExampleCalcHost(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public bool HasDeckblatt { get; set; }
        public bool HasZeichnung { get; set; }
        public bool HasUebersicht { get; set; }
        public bool HasErfasst { get; set; }
        public bool HasBerechnet { get; set; }
        public bool HasMSZ { get; set; }
        public bool HasPlott { get; set; }

        public string GetSectionTecDataDesc() => Value("desc");
        public string GetSectionTecDataUnits() => Value("units");

        public bool Calc() => false;
        public bool Evaluate(string upwFileName, double scale, bool showOptions) => false;
        public void Freeze() { }
        public void DeFrost() { }
        public bool SearchAndReplace(string id) => false;
        public void ClearTSTDatenFile() { }
        public int GetFlowPathCount() => 0;
        public int GetFlowPathSectionCount(int flowPath) => 0;
        public int GetFlowPathSectionID(int flowPath, int sectionIndex) => -1;
        public int GetSectionFlowPath(int sectionID) => -1;
        public bool GetIsSecInFlowPath(int section, int flowPath) => false;
        public bool GetHasSameDnAsPrev(int section) => false;
        public int GetSectionType(int section) => -1;
        public int GetUnusedObjectsCount() => 0;
        public string GetUnusedObjectID(int index) => null;
        public int GetSymbolFlowPath(string symbolID) => -1;
        public int GetSymbolKennung(string symbolID) => -1;
        public string GetSymbolType(string symbolID) => null;
        public string GetSymbolValue(string symbolID, string type, string valueID) => string.Empty;
        public string GetSymbolValues(string symbolID) => null;
        public string GetSectionTecData(int section) => string.Empty;
        public int GetSectionSymbolCount(int section) => 0;
        public string GetSectionSymbolID(int section, int symbolIndex) => null;
        public string GetSymbolTecData(string symbolID) => null;
        public bool ShowSectionData(int section, int flowPath, bool multiSelect) => false;
        public int GetCurrentTSNr() => -1;
        public bool SectionDataVisible() => false;
        public void CloseSectionData() { }
        public void SelectFixedSections() { }
        public void SelectNoInsulation(int kind) { }
        public void SelectUserSectionMaterial() { }
        public void SelectUserSectionDN() { }
        public void SelectTSV() { }
        public void SelectFLPTWWLongTime() { }
        public void SelectDPRest() { }

        private string Value(string name) => values.TryGetValue(name, out string value) ? value : string.Empty;
    }
}

// Stand-in for the calculation host of a pipe-network module (the module's calculation program,
// which is not rebuilt here): it answers from a small text file of "name=value" lines made for the
// example (desc = the section values "id=description;...", units = their units "id=unit;...") and
// gives the calculated network it names: "flowpathN=section;section;..." for flow path N (from 1),
// "sectionID=type|id=value;...|symbol;symbol;..." for each section. Its window of a section's data
// (ShowSectionData) lists the section's values with their descriptions and units.
namespace DialogExample
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Talrovel.Interface.DPNI;

    internal sealed class ExampleCalcHost : IDPNIBaseHost
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private Form sectionData;
        private int currentSection = -1;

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
        public int GetFlowPathCount() => Enumerable.Range(1, values.Count).TakeWhile(n => values.ContainsKey("flowpath" + n)).Count();
        public int GetFlowPathSectionCount(int flowPath) => List("flowpath" + flowPath, 0).Length;
        public int GetFlowPathSectionID(int flowPath, int sectionIndex) => int.Parse(List("flowpath" + flowPath, 0)[sectionIndex - 1]);
        public int GetSectionFlowPath(int sectionID) => -1;
        public bool GetIsSecInFlowPath(int section, int flowPath) => false;
        public bool GetHasSameDnAsPrev(int section) => false;
        public int GetSectionType(int section) => values.ContainsKey("section" + section) ? int.Parse(Part(section, 0)) : -1;
        public int GetUnusedObjectsCount() => 0;
        public string GetUnusedObjectID(int index) => null;
        public int GetSymbolFlowPath(string symbolID) => -1;
        public int GetSymbolKennung(string symbolID) => -1;
        public string GetSymbolType(string symbolID) => null;
        public string GetSymbolValue(string symbolID, string type, string valueID) => string.Empty;
        public string GetSymbolValues(string symbolID) => null;
        public string GetSectionTecData(int section) => Part(section, 1);
        public int GetSectionSymbolCount(int section) => List("section" + section, 2).Length;
        public string GetSectionSymbolID(int section, int symbolIndex) => List("section" + section, 2)[symbolIndex - 1];
        public string GetSymbolTecData(string symbolID) => null;
        public bool ShowSectionData(int section, int flowPath, bool multiSelect)
        {
            if (!values.ContainsKey("section" + section))
                return false;
            if (sectionData == null || sectionData.IsDisposed)
            {
                sectionData = new Form { Width = 380, Height = 220 };
                ListView view = new ListView { Dock = DockStyle.Fill, View = View.Details };
                view.Columns.Add("Bezeichnung", 150);
                view.Columns.Add("Wert", 100);
                view.Columns.Add("Einheit", 80);
                sectionData.Controls.Add(view);
            }
            ListView list = (ListView)sectionData.Controls[0];
            list.Items.Clear();
            Dictionary<string, string> desc = Pairs(GetSectionTecDataDesc()), units = Pairs(GetSectionTecDataUnits());
            foreach (KeyValuePair<string, string> value in Pairs(Part(section, 1)))
                list.Items.Add(new ListViewItem(new[] { desc.TryGetValue(value.Key, out string d) ? d : value.Key, value.Value, units.TryGetValue(value.Key, out string u) ? u : "" }));
            sectionData.Text = "Teilstrecke " + section;
            currentSection = section;
            sectionData.Show();
            return true;
        }

        public int GetCurrentTSNr() => currentSection;
        public bool SectionDataVisible() => sectionData != null && sectionData.Visible;

        public void CloseSectionData()
        {
            sectionData?.Close();
            currentSection = -1;
        }

        public void SelectFixedSections() { }
        public void SelectNoInsulation(int kind) { }
        public void SelectUserSectionMaterial() { }
        public void SelectUserSectionDN() { }
        public void SelectTSV() { }
        public void SelectFLPTWWLongTime() { }
        public void SelectDPRest() { }

        private string Value(string name) => values.TryGetValue(name, out string value) ? value : string.Empty;

        // The part of a section's line ("type|values|symbols"), and a ';' list of a line or its part.
        private string Part(int section, int part) => (Value("section" + section) + "||").Split('|')[part];
        private string[] List(string name, int part) => (Value(name) + "||").Split('|')[part].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        private static Dictionary<string, string> Pairs(string text) =>
            text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
    }
}

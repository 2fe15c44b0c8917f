using System;
using System.IO;
using System.Linq;
using Talrovel.Interface;
using Talrovel.Interface.DPNI;
using Talrovel.Interface.ProjectServices;
using Xunit;

namespace Interface.Tests
{
    /// <summary>
    /// The labels of the DPNI pipe data (156): a section's label is built from the label type its
    /// pipe type has in the project's label configuration (Data/labels.pc1) and the section values
    /// the calculation host gives, and is set at the middle symbol of the section only.
    /// </summary>
    public class DpniLabelTests
    {
        /// <summary>A calculation host with one flow path of one section (7, steel pipe) of three symbols.</summary>
        internal sealed class OneSectionHost : IDPNIBaseHost
        {
            public bool SameDnAsPrevious;

            public bool HasDeckblatt { get; set; }
            public bool HasZeichnung { get; set; }
            public bool HasUebersicht { get; set; }
            public bool HasErfasst { get; set; }
            public bool HasBerechnet { get; set; }
            public bool HasMSZ { get; set; }
            public bool HasPlott { get; set; }
            public int GetFlowPathCount() => 1;
            public int GetFlowPathSectionCount(int flowPath) => 1;
            public int GetFlowPathSectionID(int flowPath, int sectionIndex) => 7;
            public int GetSectionType(int section) => section == 7 ? 1 : -1;
            public string GetSectionTecData(int section) => "DN=20;V=120;v=0.45;L=5;";
            public string GetSectionTecDataDesc() => "DN=Nennweite;V=Volumenstrom;v=Geschwindigkeit;L=Länge;";
            public string GetSectionTecDataUnits() => "DN=;V=l/h;v=m/s;L=m;";
            public int GetSectionSymbolCount(int section) => 3;
            public string GetSectionSymbolID(int section, int symbolIndex) => "S" + symbolIndex;
            public string GetSymbolTecData(string symbolID) => null;
            public bool GetIsSecInFlowPath(int section, int flowPath) => true;
            public bool GetHasSameDnAsPrev(int section) => SameDnAsPrevious;
            public string GetSymbolType(string symbolID) => null;
            public string GetSymbolValues(string symbolID) => null;
            public bool Calc() => throw new NotSupportedException();
            public bool Evaluate(string upwFileName, double scale, bool showOptions) => throw new NotSupportedException();
            public void Freeze() => throw new NotSupportedException();
            public void DeFrost() => throw new NotSupportedException();
            public bool SearchAndReplace(string id) => throw new NotSupportedException();
            public void ClearTSTDatenFile() => throw new NotSupportedException();
            public int GetSectionFlowPath(int sectionID) => throw new NotSupportedException();
            public int GetUnusedObjectsCount() => throw new NotSupportedException();
            public string GetUnusedObjectID(int index) => throw new NotSupportedException();
            public int GetSymbolFlowPath(string symbolID) => throw new NotSupportedException();
            public int GetSymbolKennung(string symbolID) => throw new NotSupportedException();
            public string GetSymbolValue(string symbolID, string type, string valueID) => throw new NotSupportedException();
            public bool ShowSectionData(int section, int flowPath, bool multiSelect) => section == 7;
            public int GetCurrentTSNr() => throw new NotSupportedException();
            public bool SectionDataVisible() => throw new NotSupportedException();
            public void CloseSectionData() => throw new NotSupportedException();
            public void SelectFixedSections() => throw new NotSupportedException();
            public void SelectNoInsulation(int kind) => throw new NotSupportedException();
            public void SelectUserSectionMaterial() => throw new NotSupportedException();
            public void SelectUserSectionDN() => throw new NotSupportedException();
            public void SelectTSV() => throw new NotSupportedException();
            public void SelectFLPTWWLongTime() => throw new NotSupportedException();
            public void SelectDPRest() => throw new NotSupportedException();
        }

        [Fact]
        public void TheMiddleSymbolOfASectionCarriesItsLabelUnlessTheDimensionStaysTheSame()
        {
            var host = new OneSectionHost();
            var project = new Project(IntPtr.Zero, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "labels.prj"), "de", "Talrovel", null);
            var heating = new DPNIBase(new TalrovelBase { ActiveProject = project }, 1, "HZ", "Stahlrohr;Kupferrohr", host);
            IDPNIPipeData pipeData = heating.PipeData;

            Assert.Equal(7, pipeData.GetSymbolSection("S2"));
            // Two columns: DN and speed on the first line, the length on the next.
            Assert.Equal("20 / 0.45 m/s\n5 m", pipeData.GetSymbolText("S2", false));
            Assert.Equal("", pipeData.GetSymbolText("S1", false));

            // With "label only where the dimension changes" a section of the same DN as the one
            // before gets no label, unless the label is forced.
            host.SameDnAsPrevious = true;
            Assert.Equal("", pipeData.GetSymbolText("S2", false));
            Assert.Equal("20 / 0.45 m/s\n5 m", pipeData.GetSymbolText("S1", true));

            // A graphic object added with its technical data is read back with it.
            pipeData.AddGraphicObject(new GraphicObject { ID = "P9", Class = "Rohr", SymID = "R", LayerID = "VL", TechnicalData = "DN 20" });
            Assert.Equal("DN 20", Enumerable.Range(0, pipeData.GetGraphicObjectCount()).Select(pipeData.GetGraphicObject).Single(o => o.ID == "P9").TechnicalData);
        }
    }
}

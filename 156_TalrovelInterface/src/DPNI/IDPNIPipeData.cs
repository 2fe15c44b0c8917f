/*
 * Declares the dual COM contract for pipe-work data: content is cleared, loaded or saved, built up
 * by adding graphic objects and their connections, processed by Evaluate or Calc, and then queried
 * for flow paths, sections and symbols by index or symbol ID. Each AddGraphicObject and
 * AddConnection overload has a twin taking the GraphicObject or Connection struct, and
 * GetGraphicObject and GetConnection return those same structs.
 */
using System;
using Talrovel.Core.Schemagenerator.UniversalPipework;
using Talrovel.Core.Schemagenerator;
using System.Runtime.InteropServices;


namespace Talrovel.Interface.DPNI
{
    [Guid("0921C424-AB83-4FCA-8354-B0D6FBC7AEAD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPNIPipeData
    {
        void Clear();
        bool Evaluate();
        bool Evaluate(bool ShowOptions);
        void Load(String FileName);
        void Save(String FileName);
        bool Calc();
        /// <summary>
        /// This form leaves out the rx/ry/rz and sx/sy/sz triples and the ObjectDataType, and
        /// returns nothing.
        /// </summary>
        void AddGraphicObject(String ID, String Class, String SymID, String LayerID, Double x, Double y, Double z, 
            Double Length, int Angle45, int Angle90, String technicalData);
        /// <summary>
        /// Returns the created UPWObject, which AddConnection(UPWObject, Connection) accepts to
        /// attach a connection to it directly.
        /// </summary>
        UPWObject AddGraphicObject(String ID, String Class, String SymID, String LayerID, Double x, Double y, 
            Double z, Double rx, Double ry, Double rz, Double sx, Double sy, Double sz, ObjectDataType DataType, 
            Double Length, int Angle45, int Angle90, String technicalData);
        UPWObject AddGraphicObject(GraphicObject obj);
        void AddConnection(String GOID, Double x, Double y, Double z, String type, String LayerTypes, Double GeoHeight);
        void AddConnection(Connection obj);
        void AddConnection(UPWObject obj, Connection con);
        int GetGraphicObjectCount();
        GraphicObject GetGraphicObject(int objectIndex);
        /// <summary>
        /// Connections are addressed through the owning object's index, the same index that
        /// GetGraphicObject takes.
        /// </summary>
        int GetConectionCount(int objectIndex);
        Connection GetConnection(int objectIndex, int connectionIndex);
        int UnusedObjectsCount { get; }
        String GetUnusedObjectID(int Index);
        int FlowPathCount { get; }
        int GetSectionCount(int FlowPath);
        int GetSectionCount();
        int GetSectionType(int sectionIndex);
        int GetFlowPathSectionID(int FlowPath, int SectionIndex);
        int GetSectionSymbolCount(int Section);
        String GetSectionSymbolID(int Section, int SymbolIndex);
        int GetSectionFlowPath(int SectionID);
        int GetSymbolSection(String SymbolID);
        int GetSymbolKennung(String SymbolID);
        int GetSymbolFlowPath(String SymbolID);
        String GetSymbolText(String SymbolID, Boolean ForceLabel);
        void ShowLabelOptions();
        void Freeze();
        void DeFrost();
        bool SearchAndReplace(String ID);
        bool Schemagenerator();
        void ExportPipeWork();
        bool ImportPipeWork();
        void CheckPipeWork();
        void AnalysePipeWork();
        string GetSymbolValues(string SymbolID);
    }
}

/*
 * Converts between ReferenceType values and their stored text names using one fixed table.
 * Serialize looks up an enum value as a dictionary key, while Deserialize scans the entries for a
 * matching string. The text lives in this table rather than coming from ToString, so stored names
 * stay the same even if an enum member is renamed. Each string shown here currently equals its
 * member's name.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract;

namespace Talrovel.Material.Articles.Persistence.Serializers
{
    public class ReferenceTypeSerializer
    {
        /// <summary>
        /// Must stay one-to-one. A repeated key makes the collection initializer throw when the
        /// serializer is constructed. A repeated string makes Deserialize throw for that string.
        /// </summary>
        private readonly Dictionary<ReferenceType, string> _dict;

        public ReferenceTypeSerializer()
        {
            // A ReferenceType member with no entry here cannot be serialized. Entries must be
            // added whenever the enum grows.
            _dict = new Dictionary<ReferenceType, string>
            {
                {ReferenceType.Unspecified, "Unspecified"},
                {ReferenceType.UncalibratedImage, "UncalibratedImage"},
                {ReferenceType.CalibratedImage, "CalibratedImage"},
                {ReferenceType.ExplodedDrawing, "ExplodedDrawing"},
                {ReferenceType.Milieu, "Milieu"},
                {ReferenceType.TopView2D, "TopView2D"},
                {ReferenceType.FrontView2D, "FrontView2D"},
                {ReferenceType.SideView2D, "SideView2D"},
                {ReferenceType.Data3D, "Data3D"},
                {ReferenceType.Data3DWeb, "Data3DWeb"},
                {ReferenceType.Animation, "Animation"},
                {ReferenceType.DataSheet, "DataSheet"},
                {ReferenceType.DataSheetHazardous, "DataSheetHazardous"},
                {ReferenceType.Manual, "Manual"},
                {ReferenceType.AssemblyInstruction, "AssemblyInstruction"},
                {ReferenceType.AssemblyVideo, "AssemblyVideo"},
                {ReferenceType.TechnicalInfo, "TechnicalInfo"},
                {ReferenceType.Tutorial, "Tutorial"},
                {ReferenceType.TechnicalDrawing, "TechnicalDrawing"},
                {ReferenceType.Video, "Video"},
                {ReferenceType.MaintenanceManual, "MaintenanceManual"},
                {ReferenceType.ProductVideo, "ProductVideo"},
                {ReferenceType.PlanningInstruction, "PlanningInstruction"},
                {ReferenceType.Brochures, "Brochures"},
                {ReferenceType.Permission, "Permission"},
                {ReferenceType.SchematicDiagram, "SchematicDiagram"},
                {ReferenceType.Slide, "Slide"},
                {ReferenceType.DetailView, "DetailView"},
                {ReferenceType.MaintenanceInstruction, "MaintenanceInstruction"},
                {ReferenceType.KeyVisuals, "KeyVisuals"},
                {ReferenceType.Lifestyle, "Lifestyle"},
                {ReferenceType.Logo, "Logo"},
                {ReferenceType.BuildingProductAct, "BuildingProductAct"},
                {ReferenceType.ErPLabel, "ErPLabel"},
                {ReferenceType.SingleBrochure, "SingleBrochure"},
                {ReferenceType.UbaWhiteList, "UbaWhiteList"},
                {ReferenceType.WELLLabel, "WELLLabel"},
                {ReferenceType.FireProtection, "FireProtection"},
                {ReferenceType.ExplosionProtection, "ExplosionProtection"},
                {ReferenceType.WorkSafety, "WorkSafety"},
                {ReferenceType.CorrosionProtection, "CorrosionProtection"},
                {ReferenceType.CEConformityCertificate, "CEConformityCertificate"},
                {ReferenceType.VdsPermission, "VdsPermission"},
                {ReferenceType.SoundProtectionCertificate, "SoundProtectionCertificate"},
                {ReferenceType.HtmlDocument, "HtmlDocument"}
            };
        }

        public string Serialize(ReferenceType referenceType)
        {
            // An enum value missing from the table throws KeyNotFoundException.
            return _dict[referenceType];
        }

        public ReferenceType Deserialize(string s)
        {
            // Linear scan with exact, case-sensitive comparison: "Video" gives
            // ReferenceType.Video, while "video", null or an unknown name throws
            // InvalidOperationException because no entry matches.
            return _dict.Single(x => x.Value == s).Key;
        }
    }
}

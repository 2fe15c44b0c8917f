/*
 * Translates between ReferenceType values and the short type codes stored in the document CSV, and
 * builds per-language display lists covering every type. GetFiletFileReferenceTypeInfos caches one
 * array per two-letter language name in a static ConcurrentDictionary shared by all instances, so
 * a language is normally built once and the same array is returned afterwards. The two internal
 * static mappings are also what CsvFileReferenceRepository uses when it reads and writes rows.
 * Reading accepts one code more than writing produces, so a round trip can change a code.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using Contract;
    using Contract.Repositories;
    using Talrovel.Common.Utilities.Attributes;

    public class FileReferenceTypeInfoRepository : IFileReferenceTypeInfoRepository
    {
        /// <summary>
        /// Because the key is the two-letter language name, de-DE and de-AT share one cached array,
        /// whose display texts come from whichever of the two cultures asked first.
        /// </summary>
        private static readonly ConcurrentDictionary<string, FileReferenceTypeInfo[]> LanguageRepositories =
            new ConcurrentDictionary<string, FileReferenceTypeInfo[]>();

        public FileReferenceTypeInfo[] GetFiletFileReferenceTypeInfos(CultureInfo cultureInfo)
        {
            string langName = cultureInfo.TwoLetterISOLanguageName;
            // Callers get the cached array itself, not a copy, so a change made to it is seen by
            // every later caller of that language.
            if (LanguageRepositories.TryGetValue(langName, out FileReferenceTypeInfo[] fileReferenceTypeInfos))
            {
                return fileReferenceTypeInfos;
            }

            var infos = new List<FileReferenceTypeInfo>();
            // Every value of the enum is listed, including Unspecified. It has no case in
            // ReferenceTypeToImageName, so its image name is "unspecified".
            foreach (var referenceType in (ReferenceType[])ReferenceType.GetValues(typeof(ReferenceType)))
            {
                string displayValue = EnumTranslator.GetDisplayValue(referenceType, cultureInfo);
                string imageName = ReferenceTypeToImageName(referenceType);
                infos.Add(new FileReferenceTypeInfo(referenceType, displayValue, imageName));
            }

            var array = infos.ToArray();
            // The indexer overwrites rather than adds: if two threads miss the cache at once, each
            // returns its own array and the last write stays cached.
            LanguageRepositories[langName] = array;
            
            return array;
        }

        /// <summary>
        /// Maps each type to the code stored in the document CSV's type column (the codes follow the
        /// order of ReferenceType 1 to 49); this must stay the inverse of ImageNameToReferenceType so
        /// written files read back unchanged.
        /// </summary>
        internal static string ReferenceTypeToImageName(ReferenceType referenceType)
        {
            switch (referenceType)
            {
                case ReferenceType.UncalibratedImage:
                    return "U_";
                case ReferenceType.CalibratedImage:
                    return "V_";
                case ReferenceType.ExplodedDrawing:
                    return "X_";
                case ReferenceType.Milieu:
                    return "MI";
                case ReferenceType.TopView2D:
                    return "2D";
                case ReferenceType.FrontView2D:
                    return "2F";
                case ReferenceType.SideView2D:
                    return "2S";
                case ReferenceType.Data3D:
                    // Data3D is always written as 3B, although reading also accepts 3C. A file
                    // holding 3C is therefore rewritten with 3B on the next save.
                    return "3B";
                case ReferenceType.Data3DWeb:
                    return "3A";
                case ReferenceType.Animation:
                    return "AN";
                case ReferenceType.DataSheet:
                    return "DB";
                case ReferenceType.DataSheetHazardous:
                    return "GG";
                case ReferenceType.Manual:
                    return "IS";
                case ReferenceType.AssemblyInstruction:
                    return "MA";
                case ReferenceType.AssemblyVideo:
                    return "VM";
                case ReferenceType.TechnicalInfo:
                    return "TI";
                case ReferenceType.Tutorial:
                    return "VT";
                case ReferenceType.TechnicalDrawing:
                    return "TZ";
                case ReferenceType.Video:
                    return "VI";
                case ReferenceType.MaintenanceManual:
                    return "WA";
                case ReferenceType.ProductVideo:
                    return "VP";
                case ReferenceType.PlanningInstruction:
                    return "PA";
                case ReferenceType.Brochures:
                    return "PP";
                case ReferenceType.Permission:
                    return "ZL";
                case ReferenceType.SchematicDiagram:
                    return "SB";
                case ReferenceType.Slide:
                    return "SF";
                case ReferenceType.DetailView:
                    return "DT";
                case ReferenceType.MaintenanceInstruction:
                    return "PF";
                case ReferenceType.KeyVisuals:
                    return "KV";
                case ReferenceType.Lifestyle:
                    return "LS";
                case ReferenceType.Logo:
                    return "LO";
                case ReferenceType.BuildingProductAct:
                    return "LE";
                case ReferenceType.ErPLabel:
                    return "EL";
                case ReferenceType.SingleBrochure:
                    return "EP";
                case ReferenceType.UbaWhiteList:
                    return "UP";
                case ReferenceType.WELLLabel:
                    return "WL";
                case ReferenceType.FireProtection:
                    return "BS";
                case ReferenceType.ExplosionProtection:
                    return "EX";
                case ReferenceType.WorkSafety:
                    return "AS";
                case ReferenceType.CorrosionProtection:
                    return "KS";
                case ReferenceType.CEConformityCertificate:
                    return "CE";
                case ReferenceType.VdsPermission:
                    return "VD";
                case ReferenceType.SoundProtectionCertificate:
                    return "SS";
                case ReferenceType.HtmlDocument:
                    return "HL";
                case ReferenceType.Rfa:
                    // The CAD formats use three- or four-letter codes, unlike the two-character
                    // codes above.
                    return "RFA";
                case ReferenceType.Dwg:
                    return "DWG";
                case ReferenceType.Step:
                    return "STEP";
                case ReferenceType.Dxf:
                    return "DXF";
                case ReferenceType.Ifc:
                    return "IFC";
            }
            // Any value without a case here is written as "unspecified". ImageNameToReferenceType
            // has no case for that string, so its default maps it back to Unspecified.
            return "unspecified";
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "2d", " 2D" or null fall through every case to the
        /// default, with no exception.
        /// </summary>
        internal static ReferenceType ImageNameToReferenceType(string s)
        {
            switch (s)
            {
                case "U_":return ReferenceType.UncalibratedImage;
                case "V_":  return ReferenceType.CalibratedImage;
                case "X_":  return ReferenceType.ExplodedDrawing;
                case "MI": return ReferenceType.Milieu;
                case "2D": return ReferenceType.TopView2D;
                case "2F": return ReferenceType.FrontView2D;
                case "2S": return ReferenceType.SideView2D;
                // 3C is the one extra code accepted on reading, so reading is not one-to-one with
                // writing for Data3D.
                case "3B":
                case "3C": return ReferenceType.Data3D;
                case "3A": return ReferenceType.Data3DWeb;
                case "AN": return ReferenceType.Animation;
                case "DB": return ReferenceType.DataSheet;
                case "GG": return ReferenceType.DataSheetHazardous;
                case "IS": return ReferenceType.Manual;
                case "MA": return ReferenceType.AssemblyInstruction;
                case "VM": return ReferenceType.AssemblyVideo;
                case "TI": return ReferenceType.TechnicalInfo;
                case "VT": return ReferenceType.Tutorial;
                case "TZ": return ReferenceType.TechnicalDrawing;
                case "VI": return ReferenceType.Video;
                case "WA": return ReferenceType.MaintenanceManual;
                case "VP": return ReferenceType.ProductVideo;
                case "PA": return ReferenceType.PlanningInstruction;
                case "PP": return ReferenceType.Brochures;
                case "ZL": return ReferenceType.Permission;
                case "SB": return ReferenceType.SchematicDiagram;
                case "SF": return ReferenceType.Slide;
                case "DT": return ReferenceType.DetailView;
                case "PF": return ReferenceType.MaintenanceInstruction;
                case "KV": return ReferenceType.KeyVisuals;
                case "LS": return ReferenceType.Lifestyle;
                case "LO": return ReferenceType.Logo;
                case "LE": return ReferenceType.BuildingProductAct;
                case "EL": return ReferenceType.ErPLabel;
                case "EP": return ReferenceType.SingleBrochure;
                case "UP": return ReferenceType.UbaWhiteList;
                case "WL": return ReferenceType.WELLLabel;
                case "BS": return ReferenceType.FireProtection;
                case "EX": return ReferenceType.ExplosionProtection;
                case "AS": return ReferenceType.WorkSafety;
                case "KS": return ReferenceType.CorrosionProtection;
                case "CE":return ReferenceType.CEConformityCertificate;
                case "VD": return ReferenceType.VdsPermission;
                case "SS": return ReferenceType.SoundProtectionCertificate;
                case "HL": return ReferenceType.HtmlDocument;
                case "RFA": return ReferenceType.Rfa;
                case "DWG": return ReferenceType.Dwg;
                case "STEP": return ReferenceType.Step;
                case "DXF": return ReferenceType.Dxf;
                case "IFC": return ReferenceType.Ifc;
            }

            // Unknown codes are not rejected; the row is kept with type Unspecified.
            return ReferenceType.Unspecified;
        }
    }
}

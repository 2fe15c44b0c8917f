namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using Contract;
    using Contract.Repositories;
    using Talrovel.Common.Utilities.Attributes;

    /// <summary>
    /// Builds translated type descriptors, cached per two-letter language, so cultures sharing a
    /// language share one array.
    /// </summary>
    public class FileReferenceTypeInfoRepository : IFileReferenceTypeInfoRepository
    {
        private static readonly ConcurrentDictionary<string, FileReferenceTypeInfo[]> LanguageRepositories =
            new ConcurrentDictionary<string, FileReferenceTypeInfo[]>();

        public FileReferenceTypeInfo[] GetFiletFileReferenceTypeInfos(CultureInfo cultureInfo)
        {
            string langName = cultureInfo.TwoLetterISOLanguageName;
            // Two threads may both miss and build; the later write simply replaces an equal array.
            if (LanguageRepositories.TryGetValue(langName, out FileReferenceTypeInfo[] fileReferenceTypeInfos))
            {
                return fileReferenceTypeInfos;
            }

            var infos = new List<FileReferenceTypeInfo>();
            // Every enum value is included, Unspecified among them, which gets the fallback code.
            foreach (var referenceType in (ReferenceType[])ReferenceType.GetValues(typeof(ReferenceType)))
            {
                string displayValue = EnumTranslator.GetDisplayValue(referenceType, cultureInfo);
                string imageName = ReferenceTypeToImageName(referenceType);
                infos.Add(new FileReferenceTypeInfo(referenceType, displayValue, imageName));
            }

            var array = infos.ToArray();
            LanguageRepositories[langName] = array;
            
            return array;
        }

        /// <summary>
        /// Maps each type to the code stored in the document CSV's type column; this must stay the
        /// inverse of ImageNameToReferenceType so written files read back unchanged.
        /// </summary>
        internal static string ReferenceTypeToImageName(ReferenceType referenceType)
        {
            switch (referenceType)
            {
                case ReferenceType.Userguide:
                    return "U_";
                case ReferenceType.Declaration:
                    return "V_";
                case ReferenceType.Other:
                    return "X_";
                case ReferenceType.Image:
                    return "MI";
                case ReferenceType.CadData2D:
                    return "2D";
                case ReferenceType.CadData2DSymbol:
                    return "2F";
                case ReferenceType.CadSymbol2D:
                    return "2S";
                case ReferenceType.CadData3DModel:
                    return "3B";
                case ReferenceType.CadData3DSymbol:
                    return "3A";
                case ReferenceType.CadData3DBim:
                    return "AN";
                case ReferenceType.Manual2D:
                    return "DB";
                case ReferenceType.AdditionalForm2D:
                    return "GG";
                case ReferenceType.Installationtool:
                    return "IS";
                case ReferenceType.Application:
                    return "MA";
                case ReferenceType.ElectronicEstimatingWizard:
                    return "VM";
                case ReferenceType.VideoTraining:
                    return "TI";
                case ReferenceType.VideoTechnicalExplanation:
                    return "VT";
                case ReferenceType.VideoFitting:
                    return "TZ";
                case ReferenceType.VideoApplication:
                    return "VI";
                case ReferenceType.Assemblyinstruction:
                    return "WA";
                case ReferenceType.ElectricalDiagram:
                    return "VP";
                case ReferenceType.WeldingInstruction:
                    return "PA";
                case ReferenceType.FlightHandbook:
                    return "PP";
                case ReferenceType.Seismiccoordinate:
                    return "ZL";
                case ReferenceType.StressManual:
                    return "SB";
                case ReferenceType.Slidechart:
                    return "SF";
                case ReferenceType.TechnicalInformation:
                    return "DT";
                case ReferenceType.LoadChart:
                    return "PF";
                case ReferenceType.Pricelist:
                    return "KV";
                case ReferenceType.TenderSpecification:
                    return "LS";
                case ReferenceType.SolutionTenderSpecification:
                    return "LO";
                case ReferenceType.BimTenderSpecification:
                    return "LE";
                case ReferenceType.ElectronicTenderSpecification:
                    return "EL";
                case ReferenceType.BimElectronicTenderSpecification:
                    return "EP";
                case ReferenceType.CompatibilityTenderSpecification:
                    return "UP";
                case ReferenceType.BimFinishingTenderSpecification:
                    return "WL";
                case ReferenceType.Brochure:
                    return "BS";
                case ReferenceType.ATEX:
                    return "EX";
                case ReferenceType.BrandDataSheet:
                    return "AS";
                case ReferenceType.SupportArm:
                    return "KS";
                case ReferenceType.BoundaryConditionValidationForOneClock:
                    return "CE";
                case ReferenceType.VdmaSheet:
                    return "VD";
                case ReferenceType.SafetyDataSheet:
                    return "SS";
                case ReferenceType.HasCode:
                    return "HL";
                case ReferenceType.AutodeskRevit:
                    return "RFA";
                case ReferenceType.DwgImportantlyForSpecialFormatsOfIR:
                    return "DWG";
                case ReferenceType.StepImportantlyForSpecialFormatsOfIR:
                    return "STEP";
                case ReferenceType.DxfImportantlyForSpecialFormatsOfIR:
                    return "DXF";
                case ReferenceType.IfcImportantlyForSpecialFormatsOfIR:
                    return "IFC";
            }
            // Any value without a code, Unspecified included, is written as this text, which does
            // not map back and so reads as Unspecified.
            return "unspecified";
        }

        /// <summary>
        /// Matching is exact and case-sensitive; a lowercase or padded code reads as Unspecified.
        /// </summary>
        internal static ReferenceType ImageNameToReferenceType(string s)
        {
            switch (s)
            {
                case "U_":return ReferenceType.Userguide;
                case "V_":  return ReferenceType.Declaration;
                case "X_":  return ReferenceType.Other;
                case "MI": return ReferenceType.Image;
                case "2D": return ReferenceType.CadData2D;
                case "2F": return ReferenceType.CadData2DSymbol;
                case "2S": return ReferenceType.CadSymbol2D;
                case "3B":
                // Two codes read as the same type, but writing always emits the first, so a file
                // read and rewritten turns the second code into the first.
                case "3C": return ReferenceType.CadData3DModel;
                case "3A": return ReferenceType.CadData3DSymbol;
                case "AN": return ReferenceType.CadData3DBim;
                case "DB": return ReferenceType.Manual2D;
                case "GG": return ReferenceType.AdditionalForm2D;
                case "IS": return ReferenceType.Installationtool;
                case "MA": return ReferenceType.Application;
                case "VM": return ReferenceType.ElectronicEstimatingWizard;
                case "TI": return ReferenceType.VideoTraining;
                case "VT": return ReferenceType.VideoTechnicalExplanation;
                case "TZ": return ReferenceType.VideoFitting;
                case "VI": return ReferenceType.VideoApplication;
                case "WA": return ReferenceType.Assemblyinstruction;
                case "VP": return ReferenceType.ElectricalDiagram;
                case "PA": return ReferenceType.WeldingInstruction;
                case "PP": return ReferenceType.FlightHandbook;
                case "ZL": return ReferenceType.Seismiccoordinate;
                case "SB": return ReferenceType.StressManual;
                case "SF": return ReferenceType.Slidechart;
                case "DT": return ReferenceType.TechnicalInformation;
                case "PF": return ReferenceType.LoadChart;
                case "KV": return ReferenceType.Pricelist;
                case "LS": return ReferenceType.TenderSpecification;
                case "LO": return ReferenceType.SolutionTenderSpecification;
                case "LE": return ReferenceType.BimTenderSpecification;
                case "EL": return ReferenceType.ElectronicTenderSpecification;
                case "EP": return ReferenceType.BimElectronicTenderSpecification;
                case "UP": return ReferenceType.CompatibilityTenderSpecification;
                case "WL": return ReferenceType.BimFinishingTenderSpecification;
                case "BS": return ReferenceType.Brochure;
                case "EX": return ReferenceType.ATEX;
                case "AS": return ReferenceType.BrandDataSheet;
                case "KS": return ReferenceType.SupportArm;
                case "CE":return ReferenceType.BoundaryConditionValidationForOneClock;
                case "VD": return ReferenceType.VdmaSheet;
                case "SS": return ReferenceType.SafetyDataSheet;
                case "HL": return ReferenceType.HasCode;
                case "RFA": return ReferenceType.AutodeskRevit;
                case "DWG": return ReferenceType.DwgImportantlyForSpecialFormatsOfIR;
                case "STEP": return ReferenceType.StepImportantlyForSpecialFormatsOfIR;
                case "DXF": return ReferenceType.DxfImportantlyForSpecialFormatsOfIR;
                case "IFC": return ReferenceType.IfcImportantlyForSpecialFormatsOfIR;
            }

            return ReferenceType.Unspecified;
        }
    }
}

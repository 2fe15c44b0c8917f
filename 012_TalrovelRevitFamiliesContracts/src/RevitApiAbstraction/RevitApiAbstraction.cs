/*
 * Gives callers one static entry point to the Revit API for geometry, planes, transforms, family
 * documents, dockable panes and family parameters, with most members passing their arguments
 * straight to a single Revit call. CreateFamilyDocument opens a template file stored beside this
 * assembly, and the template's file name includes the label returned by RevitVersionName. Dockable
 * panes need two steps in order: CreateView registers a pane under a GUID string while the
 * application starts up, and ShowView later finds it by that same string. CreateInstanceParameter
 * links the parameter helpers: it reuses or adds a family parameter, converting the generator's
 * type and group to ForgeTypeIds, then writes the value as a formula or a direct setting.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using System.Windows;
using System.Globalization;

namespace Talrovel.Revit.Families.Contracts.RevitApiAbstraction
{
    /// <summary>
    /// Static so that its extension methods (GetFamilySymbols, GetTransformed, the material colour
    /// setters) can be declared here; every member is reached without an instance.
    /// </summary>
    public static class RevitApiAbstraction
    {
        /// <summary>
        /// Returns a fixed label whose only use in this class is building the family template file
        /// name, so changing it changes which .rft file CreateFamilyDocument expects to find.
        /// </summary>
        public static string RevitVersionName()
        {
            return "Revit 2022";
        }

        /// <summary>
        /// Line.CreateBound makes a finite segment from xyz1 to xyz2, so its length is the distance
        /// between the two points.
        /// </summary>
        public static Line CreateLine(Document doc, XYZ xyz1, XYZ xyz2)
        {
            return Line.CreateBound(xyz1, xyz2);
        }

        public static SketchPlane CreateSketchPlane(Document doc, Plane plane)
        {
            return SketchPlane.Create(doc, plane);
        }

        /// <summary>
        /// Builds the arc from a centre, a radius and start and end angles in radians, measured in
        /// the frame given by xAxis and yAxsis.
        /// </summary>
        public static Arc CreateArc(Document doc, XYZ centerPoint, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxsis)
        {
            return Arc.Create(centerPoint, radius, startAngle, endAngle, xAxis, yAxsis);
        }

        /// <summary>
        /// Same arc construction as above, but the plane supplies the centre (its origin) and the
        /// axes the angles are measured from.
        /// </summary>
        public static Arc CreateArc(Document doc, Plane plane, double radius, double startAngle, double endAngle)
        {
            return Arc.Create(plane, radius, startAngle, endAngle);
        }

        /// <summary>
        /// Arc.Create with three points treats p1 and p2 as the arc's end points and p3 as a point
        /// the arc passes through between them; the result is returned typed as the Curve base
        /// class.
        /// </summary>
        public static Autodesk.Revit.DB.Curve CreateArc(Document doc, XYZ p1, XYZ p2, XYZ p3)
        {
            return Arc.Create(p1, p2, p3);
        }

        /// <summary>
        /// Transform.CreateRotation turns about an axis with direction xyz passing through the
        /// origin; rotation is an angle in radians.
        /// </summary>
        public static Transform CreateRotation(XYZ xyz, double rotation)
        {
            return Transform.CreateRotation(xyz, rotation);
        }

        /// <summary>
        /// The resulting transform shifts geometry by the vector xYZ and does not rotate it.
        /// </summary>
        public static Transform CreateTranslation(XYZ xYZ)
        {
            return Transform.CreateTranslation(xYZ);
        }

        /// <summary>
        /// LookupParameter searches by display name and returns null when the element has no
        /// parameter of that name, so callers must check the result.
        /// </summary>
        public static Parameter GetParameter(Element element, string parameterName)
        {
            return element.LookupParameter(parameterName);
        }

        /// <summary>
        /// Returns the geometric plane behind a sketch plane, for example as input to the
        /// Plane-based CreateArc overload.
        /// </summary>
        public static Plane GetPlaneFromSketchPlane(SketchPlane sketchPlane)
        {
            return sketchPlane.GetPlane();
        }

        /// <summary>
        /// The template path is built from the folder holding this assembly, so the Templates
        /// folder must be deployed beside the DLL.
        /// </summary>
        public static Document CreateFamilyDocument(Autodesk.Revit.ApplicationServices.Application app)
        {
            // Traced: with the assembly in folder D, the file opened is
            // D\Templates\TalrovelFamilyTemplate_Revit 2022.rft, since RevitVersionName supplies
            // "Revit 2022".
            var doc = app.NewFamilyDocument(Path.Combine(Path.GetDirectoryName(typeof(RevitApiAbstraction).Assembly.Location), @"Templates\TalrovelFamilyTemplate_" + RevitVersionName() + ".rft"));
            return doc;
        }

        /// <summary>
        /// Passed to Revit when a dockable pane is registered; Revit calls SetupDockablePane to get
        /// the WPF content and the pane's first placement.
        /// </summary>
        public class DockingHelper : IDockablePaneProvider
        {
            /// <summary>
            /// The WPF element shown inside the pane; it is held from registration until Revit asks
            /// for it.
            /// </summary>
            private readonly FrameworkElement _element;
            public DockingHelper(FrameworkElement element)
            {
                _element = element;
            }

            /// <summary>
            /// Hands the element to Revit and places the pane as a tab behind the Project Browser
            /// the first time it appears.
            /// </summary>
            public void SetupDockablePane(DockablePaneProviderData data)
            {
                data.FrameworkElement = _element;
                data.InitialState = new DockablePaneState
                {
                    DockPosition = DockPosition.Tabbed,
                    TabBehind = DockablePanes.BuiltInDockablePanes.ProjectBrowser
                };
            }
        }

        /// <summary>
        /// Requires the UIControlledApplication, so it runs during add-in startup; viewId must be a
        /// GUID string, or new Guid throws a FormatException.
        /// </summary>
        public static void CreateView(UIControlledApplication app, FrameworkElement element, string viewId, string viewTitle)
        {
            var provider = new DockingHelper(element);
            // The pane is identified only by this GUID, so ShowView must receive the same string
            // to find it.
            var id = new DockablePaneId(new Guid(viewId));
            app.RegisterDockablePane(id, viewTitle, provider);
        }

        /// <summary>
        /// Reopens a pane registered earlier by CreateView, building the DockablePaneId from the
        /// same GUID text.
        /// </summary>
        public static void ShowView(UIApplication app, string viewId)
        {
            var id = new DockablePaneId(new Guid(viewId));
            app.GetDockablePane(id).Show();
        }

        /// <summary>
        /// Only family documents expose a FamilyManager, so the check comes first and throws for
        /// project documents.
        /// </summary>
        public static FamilyParameter GetParameterByName(Document doc, string name)
        {
            if (!doc.IsFamilyDocument) throw new Exception("Kein Family Dokument!");

            // Compares definition names with ==, so matching is exact and case-sensitive; returns
            // null when no parameter has that name, which CreateInstanceParameter relies on to
            // decide whether to add one.
            return doc.FamilyManager.GetParameters().FirstOrDefault(p => p.Definition.Name == name);
        }

        /// <summary>
        /// Resolves each symbol id through the family's own document and keeps only FamilySymbol
        /// results; OfType also drops null elements. The sequence is lazy, so the lookups run each
        /// time it is enumerated.
        /// </summary>
        public static IEnumerable<FamilySymbol> GetFamilySymbols(this Family family) => family.GetFamilySymbolIds().Select(f => family.Document.GetElement(f)).OfType<FamilySymbol>();

        /// <summary>
        /// Takes the axes first and the origin last, then reorders them for
        /// Plane.CreateByOriginAndBasis, which expects the origin first.
        /// </summary>
        public static Plane CreatePlane(XYZ basisX, XYZ basisY, XYZ origin)
        {
            return Plane.CreateByOriginAndBasis(origin, basisX, basisY);
        }

        /// <summary>
        /// Takes the normal before the origin, in the same order as Plane.CreateByNormalAndOrigin.
        /// </summary>
        public static Plane CreatePlane(XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }

        /// <summary>
        /// CreateTransformed returns a new curve and leaves the source curve as it is.
        /// </summary>
        public static Curve GetTransformed(this Curve curve, Transform transform)
        {
            return curve.CreateTransformed(transform);
        }

        /// <summary>
        /// Setter as an extension method, so callers can write
        /// material.SetCutForegroundPatternColor(color).
        /// </summary>
        public static void SetCutForegroundPatternColor(this Material material, Color value)
        {
            material.CutForegroundPatternColor = value;
        }

        /// <summary>
        /// Same pattern as above, for the colour of the surface foreground pattern.
        /// </summary>
        public static void SetSurfaceForegroundPatternColor(this Material material, Color value)
        {
            material.SurfaceForegroundPatternColor = value;
        }

        /// <summary>
        /// Maps the generator's parameter kinds to Revit spec ids, which Revit uses as the data
        /// type of a new family parameter.
        /// </summary>
        private static ForgeTypeId ConvertParameterType(GenerationParameterType generationParameterType)
        {
            switch (generationParameterType)
            {
                case GenerationParameterType.Length:
                    return SpecTypeId.Length;

                case GenerationParameterType.Text:
                    return SpecTypeId.String.Text;

                case GenerationParameterType.Url:
                    return SpecTypeId.String.Url;

                case GenerationParameterType.Integer:
                    return SpecTypeId.Int.Integer;

                case GenerationParameterType.Number:
                    return SpecTypeId.Number;

                // Any kind not listed above ends here and throws, so a new GenerationParameterType
                // value needs a case here and in CreateInstanceParameter.
                default:
                    throw new Exception("ParameterType unbekannt");
            }
        }

        /// <summary>
        /// Idempotent about existence: when a parameter with this name is already present it is
        /// reused, and in that case parametergroup and instance have no effect because they are
        /// only passed when adding. culture is used only to parse value.
        /// </summary>
        public static void CreateInstanceParameter(Document document, string parameterName, GenerationParameterType parameterType, BuiltInParameterGroup parametergroup, string value, bool instance, bool reporting, CultureInfo culture)
        {
            // ConvertParamaterGroup takes the enum's name as a string, which ToString returns for
            // a named member such as PG_GEOMETRY.
            var param = GetParameterByName(document, parameterName) ?? document.FamilyManager.AddParameter(parameterName, ConvertParamaterGroup(parametergroup.ToString()), ConvertParameterType(parameterType), instance);

            // Runs on reused parameters as well as new ones, each time reporting is true.
            if (reporting)
                document.FamilyManager.MakeReporting(param);

            // Each branch turns the string value into what FamilyManager accepts for that type;
            // formulas are written in invariant culture so that decimals always use a dot.
            switch (parameterType)
            {
                case GenerationParameterType.Length:
                    // Null or empty input becomes 0; text that does not parse in the given culture
                    // throws a FormatException.
                    var doublevalue = !string.IsNullOrEmpty(value) ? double.Parse(value, culture) : 0;
                    // Revit's internal length unit is feet, hence the " ft" suffix. Example: value
                    // "2,5" with a German culture parses to 2.5 and gives the formula "2.5 ft"; an
                    // empty value gives "0 ft".
                    document.FamilyManager.SetFormula(param, doublevalue.ToString(CultureInfo.InvariantCulture) + " ft");
                    break;

                case GenerationParameterType.Text:
                    // A quote character cannot sit inside a quoted formula string, so such text is
                    // stored as a plain value instead.
                    if (value != null && value.Contains("\""))
                    {
                        // Clears any existing formula first, so that the direct Set afterwards can
                        // take effect on a reused parameter.
                        document.FamilyManager.SetFormula(param, null);
                        document.FamilyManager.Set(param, value);
                    }
                    else
                        document.FamilyManager.SetFormula(param, "\"" + value + "\"");
                    break;

                // URL values are always stored directly, with no formula.
                case GenerationParameterType.Url:
                    document.FamilyManager.Set(param, value);
                    break;

                case GenerationParameterType.Integer:

                    // Integer text is parsed in the given culture, so text with a fractional part
                    // such as "1.5" throws; empty or null gives 0.
                    var intvalue = !string.IsNullOrEmpty(value) ? int.Parse(value, culture) : 0;
                    // Example: "12" becomes the formula "12", which has no unit suffix, unlike
                    // lengths.
                    document.FamilyManager.SetFormula(param, intvalue.ToString(CultureInfo.InvariantCulture));
                    break;

                case GenerationParameterType.Number:
                    // Parsed as a double despite the local name; "0,75" with a German culture
                    // becomes 0.75 and the formula "0.75".
                    var intnumber = !string.IsNullOrEmpty(value) ? double.Parse(value, culture) : 0;
                    document.FamilyManager.SetFormula(param, intnumber.ToString(CultureInfo.InvariantCulture));
                    break;

                // Can only be reached by a type that ConvertParameterType already accepted when
                // adding, or by a reused parameter whose type has no case above.
                default:
                    throw new InvalidOperationException("Parametertype '" + parameterType.ToString() + "' nicht unterstützt.");
            }
        }

        /// <summary>
        /// Receives a BuiltInParameterGroup name and returns the matching group ForgeTypeId as
        /// written out for each case.
        /// </summary>
        private static ForgeTypeId ConvertParamaterGroup(string parameterGroup)
        {
            // Each case label is produced by nameof, so a renamed enum member becomes a compile
            // error instead of a silent mismatch with the string from ToString.
            switch (parameterGroup)
            {
                case nameof(BuiltInParameterGroup.PG_ELECTRICAL_ANALYSIS):
                    return new ForgeTypeId("autodesk.parameter.group:electricalAnalysis-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ALTERNATE_UNITS):
                    return new ForgeTypeId("autodesk.revit.group:alternateUnits-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PRIMARY_UNITS):
                    return new ForgeTypeId("autodesk.revit.group:primaryUnits-1.0.0");

                case nameof(BuiltInParameterGroup.PG_WALL_CROSS_SECTION):
                    return new ForgeTypeId("autodesk.revit.group:wallCrossSection-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ROUTE_ANALYSIS):
                    return new ForgeTypeId("autodesk.revit.group:routeAnalysis-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GEO_LOCATION):
                    return new ForgeTypeId("autodesk.revit.group:geoLocation-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STRUCTURAL_SECTION_GEOMETRY):
                    return new ForgeTypeId("autodesk.revit.group:structuralSectionGeometry-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_BLDG_CONS_MTL_THERMAL_PROPS):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisBldgConsMtlThermalProps-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_ROOM_SPACE_DATA):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisRoomSpaceData-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_BUILDING_DATA):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisBuildingData-1.0.0");

                case nameof(BuiltInParameterGroup.PG_COUPLER_ARRAY):
                    return new ForgeTypeId("autodesk.parameter.group:couplerArray-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_ADVANCED):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisAdvanced-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RELEASES_MEMBER_FORCES):
                    return new ForgeTypeId("autodesk.parameter.group:releasesMemberForces-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SECONDARY_END):
                    return new ForgeTypeId("autodesk.parameter.group:secondaryEnd-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PRIMARY_END):
                    return new ForgeTypeId("autodesk.parameter.group:primaryEnd-1.0.0");

                case nameof(BuiltInParameterGroup.PG_MOMENTS):
                    return new ForgeTypeId("autodesk.parameter.group:moments-1.0.0");

                case nameof(BuiltInParameterGroup.PG_FORCES):
                    return new ForgeTypeId("autodesk.parameter.group:forces-1.0.0");

                case nameof(BuiltInParameterGroup.PG_FABRICATION_PRODUCT_DATA):
                    return new ForgeTypeId("autodesk.revit.group:fabricationProductData-1.0.0");

                case nameof(BuiltInParameterGroup.PG_REFERENCE):
                    return new ForgeTypeId("autodesk.revit.group:reference-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GEOMETRY_POSITIONING):
                    return new ForgeTypeId("autodesk.revit.group:geometryPositioning-1.0.0");

                case nameof(BuiltInParameterGroup.PG_DIVISION_GEOMETRY):
                    return new ForgeTypeId("autodesk.parameter.group:divisionGeometry-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SEGMENTS_FITTINGS):
                    return new ForgeTypeId("autodesk.parameter.group:segmentsFittings-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONTINUOUSRAIL_END_TOP_EXTENSION):
                    return new ForgeTypeId("autodesk.revit.group:continuousrailEndTopExtension-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONTINUOUSRAIL_BEGIN_BOTTOM_EXTENSION):
                    return new ForgeTypeId("autodesk.revit.group:continuousrailBeginBottomExtension-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIRS_WINDERS):
                    return new ForgeTypeId("autodesk.revit.group:stairsWinders-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIRS_SUPPORTS):
                    return new ForgeTypeId("autodesk.revit.group:stairsSupports-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIRS_OPEN_END_CONNECTION):
                    return new ForgeTypeId("autodesk.revit.group:stairsOpenEndConnection-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SECONDARY_FAMILY_HANDRAILS):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSecondaryFamilyHandrails-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TERMINATION):
                    return new ForgeTypeId("autodesk.revit.group:termination-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIRS_TREADS_RISERS):
                    return new ForgeTypeId("autodesk.revit.group:stairsTreadsRisers-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIRS_CALCULATOR_RULES):
                    return new ForgeTypeId("autodesk.revit.group:stairsCalculatorRules-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SPLIT_PROFILE_DIMENSIONS):
                    return new ForgeTypeId("autodesk.revit.group:splitProfileDimensions-1.0.0");

                case nameof(BuiltInParameterGroup.PG_LENGTH):
                    return new ForgeTypeId("autodesk.revit.group:length-1.0.0");

                case nameof(BuiltInParameterGroup.PG_NODES):
                    return new ForgeTypeId("autodesk.revit.group:nodes-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ANALYTICAL_PROPERTIES):
                    return new ForgeTypeId("autodesk.revit.group:analyticalProperties-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ANALYTICAL_ALIGNMENT):
                    return new ForgeTypeId("autodesk.parameter.group:analyticalAlignment-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SYSTEMTYPE_RISEDROP):
                    return new ForgeTypeId("autodesk.revit.group:systemtypeRisedrop-1.0.0");

                case nameof(BuiltInParameterGroup.PG_LINING):
                    return new ForgeTypeId("autodesk.revit.group:lining-1.0.0");

                case nameof(BuiltInParameterGroup.PG_INSULATION):
                    return new ForgeTypeId("autodesk.revit.group:insulation-1.0.0");

                case nameof(BuiltInParameterGroup.PG_OVERALL_LEGEND):
                    return new ForgeTypeId("autodesk.parameter.group:overallLegend-1.0.0");

                case nameof(BuiltInParameterGroup.PG_VISIBILITY):
                    return new ForgeTypeId("autodesk.parameter.group:visibility-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SUPPORT):
                    return new ForgeTypeId("autodesk.revit.group:support-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_V_GRID):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSegmentVGrid-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_U_GRID):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSegmentUGrid-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_POSTS):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSegmentPosts-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_PATTERN_REMAINDER):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSegmentPatternRemainder-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_SEGMENT_PATTERN_REPEAT):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemSegmentPatternRepeat-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_SEGMENT_PATTERN):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemFamilySegmentPattern-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_HANDRAILS):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemFamilyHandrails-1.0.0");

                case nameof(BuiltInParameterGroup.PG_RAILING_SYSTEM_FAMILY_TOP_RAIL):
                    return new ForgeTypeId("autodesk.revit.group:railingSystemFamilyTopRail-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONCEPTUAL_ENERGY_DATA_BUILDING_SERVICES):
                    return new ForgeTypeId("autodesk.revit.group:conceptualEnergyDataBuildingServices-1.0.0");

                case nameof(BuiltInParameterGroup.PG_DATA):
                    return new ForgeTypeId("autodesk.parameter.group:data-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ELECTRICAL_CIRCUITING):
                    return new ForgeTypeId("autodesk.parameter.group:electricalCircuiting-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GENERAL):
                    return new ForgeTypeId("autodesk.parameter.group:general-1.0.0");

                case nameof(BuiltInParameterGroup.PG_FLEXIBLE):
                    return new ForgeTypeId("autodesk.revit.group:flexible-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_CONCEPTUAL_MODEL):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisConceptualModel-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_DETAILED_MODEL):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisDetailedModel-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS_DETAILED_AND_CONCEPTUAL_MODELS):
                    return new ForgeTypeId("autodesk.revit.group:energyAnalysisDetailedAndConceptualModels-1.0.0");

                case nameof(BuiltInParameterGroup.PG_FITTING):
                    return new ForgeTypeId("autodesk.revit.group:fitting-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONCEPTUAL_ENERGY_DATA):
                    return new ForgeTypeId("autodesk.revit.group:conceptualEnergyData-1.0.0");

                case nameof(BuiltInParameterGroup.PG_AREA):
                    return new ForgeTypeId("autodesk.revit.group:area-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES):
                    return new ForgeTypeId("autodesk.parameter.group:adskModelProperties-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_V):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridV-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_U):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridU-1.0.0");

                case nameof(BuiltInParameterGroup.PG_DISPLAY):
                    return new ForgeTypeId("autodesk.revit.group:display-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ANALYSIS_RESULTS):
                    return new ForgeTypeId("autodesk.parameter.group:analysisResults-1.0.0");

                case nameof(BuiltInParameterGroup.PG_SLAB_SHAPE_EDIT):
                    return new ForgeTypeId("autodesk.parameter.group:slabShapeEdit-1.0.0");

                case nameof(BuiltInParameterGroup.PG_LIGHT_PHOTOMETRICS):
                    return new ForgeTypeId("autodesk.parameter.group:lightPhotometrics-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PATTERN_APPLICATION):
                    return new ForgeTypeId("autodesk.revit.group:patternApplication-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GREEN_BUILDING):
                    return new ForgeTypeId("autodesk.parameter.group:greenBuilding-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PROFILE_2):
                    return new ForgeTypeId("autodesk.revit.group:profilen2-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PROFILE_1):
                    return new ForgeTypeId("autodesk.revit.group:profilen1-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PROFILE):
                    return new ForgeTypeId("autodesk.revit.group:profile-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TRUSS_FAMILY_BOTTOM_CHORD):
                    return new ForgeTypeId("autodesk.revit.group:trussFamilyBottomChord-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TRUSS_FAMILY_TOP_CHORD):
                    return new ForgeTypeId("autodesk.revit.group:trussFamilyTopChord-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TRUSS_FAMILY_DIAG_WEB):
                    return new ForgeTypeId("autodesk.revit.group:trussFamilyDiagWeb-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TRUSS_FAMILY_VERT_WEB):
                    return new ForgeTypeId("autodesk.revit.group:trussFamilyVertWeb-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TITLE):
                    return new ForgeTypeId("autodesk.parameter.group:title-1.0.0");

                case nameof(BuiltInParameterGroup.PG_FIRE_PROTECTION):
                    return new ForgeTypeId("autodesk.parameter.group:fireProtection-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ROTATION_ABOUT):
                    return new ForgeTypeId("autodesk.revit.group:rotationAbout-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TRANSLATION_IN):
                    return new ForgeTypeId("autodesk.revit.group:translationIn-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ANALYTICAL_MODEL):
                    return new ForgeTypeId("autodesk.parameter.group:analyticalModel-1.0.0");

                case nameof(BuiltInParameterGroup.PG_REBAR_ARRAY):
                    return new ForgeTypeId("autodesk.parameter.group:rebarArray-1.0.0");

                case nameof(BuiltInParameterGroup.PG_REBAR_SYSTEM_LAYERS):
                    return new ForgeTypeId("autodesk.parameter.group:rebarSystemLayers-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID):
                    return new ForgeTypeId("autodesk.revit.group:curtainGrid-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_MULLION_2):
                    return new ForgeTypeId("autodesk.revit.group:curtainMullionn2-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_MULLION_HORIZ):
                    return new ForgeTypeId("autodesk.revit.group:curtainMullionHoriz-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_MULLION_1):
                    return new ForgeTypeId("autodesk.revit.group:curtainMullionn1-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_MULLION_VERT):
                    return new ForgeTypeId("autodesk.revit.group:curtainMullionVert-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_2):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridn2-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_HORIZ):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridHoriz-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_1):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridn1-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CURTAIN_GRID_VERT):
                    return new ForgeTypeId("autodesk.revit.group:curtainGridVert-1.0.0");

                case nameof(BuiltInParameterGroup.PG_IFC):
                    return new ForgeTypeId("autodesk.parameter.group:ifc-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ELECTRICAL):
                    return new ForgeTypeId("autodesk.parameter.group:electrical-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ENERGY_ANALYSIS):
                    return new ForgeTypeId("autodesk.parameter.group:energyAnalysis-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STRUCTURAL_ANALYSIS):
                    return new ForgeTypeId("autodesk.parameter.group:structuralAnalysis-1.0.0");

                case nameof(BuiltInParameterGroup.PG_MECHANICAL_AIRFLOW):
                    return new ForgeTypeId("autodesk.parameter.group:mechanicalAirflow-1.0.0");

                case nameof(BuiltInParameterGroup.PG_MECHANICAL_LOADS):
                    return new ForgeTypeId("autodesk.parameter.group:mechanicalLoads-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ELECTRICAL_LOADS):
                    return new ForgeTypeId("autodesk.parameter.group:electricalLoads-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ELECTRICAL_LIGHTING):
                    return new ForgeTypeId("autodesk.parameter.group:electricalLighting-1.0.0");

                case nameof(BuiltInParameterGroup.PG_TEXT):
                    return new ForgeTypeId("autodesk.parameter.group:text-1.0.0");

                case nameof(BuiltInParameterGroup.PG_VIEW_CAMERA):
                    return new ForgeTypeId("autodesk.revit.group:viewCamera-1.0.0");

                case nameof(BuiltInParameterGroup.PG_VIEW_EXTENTS):
                    return new ForgeTypeId("autodesk.revit.group:viewExtents-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PATTERN):
                    return new ForgeTypeId("autodesk.revit.group:pattern-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONSTRAINTS):
                    return new ForgeTypeId("autodesk.parameter.group:constraints-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PHASING):
                    return new ForgeTypeId("autodesk.parameter.group:phasing-1.0.0");

                case nameof(BuiltInParameterGroup.PG_MECHANICAL):
                    return new ForgeTypeId("autodesk.parameter.group:mechanical-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STRUCTURAL):
                    return new ForgeTypeId("autodesk.parameter.group:structural-1.0.0");

                case nameof(BuiltInParameterGroup.PG_PLUMBING):
                    return new ForgeTypeId("autodesk.parameter.group:plumbing-1.0.0");

                case nameof(BuiltInParameterGroup.PG_ELECTRICAL_ENGINEERING):
                    return new ForgeTypeId("autodesk.parameter.group:electricalEngineering-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIR_STRINGERS):
                    return new ForgeTypeId("autodesk.revit.group:stairStringers-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIR_RISERS):
                    return new ForgeTypeId("autodesk.revit.group:stairRisers-1.0.0");

                case nameof(BuiltInParameterGroup.PG_STAIR_TREADS):
                    return new ForgeTypeId("autodesk.revit.group:stairTreads-1.0.0");

                case nameof(BuiltInParameterGroup.PG_UNDERLAY):
                    return new ForgeTypeId("autodesk.revit.group:underlay-1.0.0");

                case nameof(BuiltInParameterGroup.PG_MATERIALS):
                    return new ForgeTypeId("autodesk.parameter.group:materials-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GRAPHICS):
                    return new ForgeTypeId("autodesk.parameter.group:graphics-1.0.0");

                case nameof(BuiltInParameterGroup.PG_CONSTRUCTION):
                    return new ForgeTypeId("autodesk.parameter.group:construction-1.0.0");

                case nameof(BuiltInParameterGroup.PG_GEOMETRY):
                    return new ForgeTypeId("autodesk.parameter.group:geometry-1.0.0");

                case nameof(BuiltInParameterGroup.PG_IDENTITY_DATA):
                    return new ForgeTypeId("autodesk.parameter.group:identityData-1.0.0");

                // Any group name not listed reaches this default instead of throwing, so an
                // unmapped group is not caught here, unlike an unknown parameter type.
                default:
                    return new ForgeTypeId("");
            }
        }
    }
}

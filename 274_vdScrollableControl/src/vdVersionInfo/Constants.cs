/*
 * Builds the assembly's version and configuration strings from a few constant parts. They are
 * joined at compile time so the assembly-level attributes above the namespace can use them,
 * because attribute arguments must be constants. The class also holds display names that embed the
 * major version, and a set of fixed GUID strings.
 */
using System.Reflection;

[assembly: AssemblyVersion(vdVersionInfo.Constants.Standard)]
[assembly: AssemblyFileVersion(vdVersionInfo.Constants.Standard)]
[assembly: AssemblyConfiguration("TRIAL-DEBUG-x86 - 10." + vdVersionInfo.Constants.build)]

namespace vdVersionInfo
{
    internal static class Constants
    {
        const string Major = "10";
        const string Minor = "1003";
        const string RevisionMajor = "1";
        const string RevisionBuild = "0";
        /// <summary>
        /// Joins to 10.1003.1.0. AssemblyVersion and AssemblyFileVersion both take this value, so
        /// changing any part changes both.
        /// </summary>
        internal const string Standard = Major + "." + Minor + "." + RevisionMajor + "." + RevisionBuild;
        /// <summary>
        /// Same parts as Standard, but the major part is fixed at 4, which gives 4.1003.1.0.
        /// </summary>
        internal const string Converter4 = "4" + "." + Minor + "." + RevisionMajor + "." + RevisionBuild;
        /// <summary>
        /// Holds only the minor part, so the configuration attribute reads TRIAL-DEBUG-x86 -
        /// 10.1003. The 10 there is literal text and does not follow Major.
        /// </summary>
        internal const string build = Minor;


        /// <summary>
        /// Each name ends with the major version in parentheses, for example _vdFrameComWrapper
        /// (10.x).
        /// </summary>
        internal const string VDFRAMECONTROL_WRAPPER = "_vdFrameComWrapper " + "(" + Major + ".x)";
        internal const string VDGRIDCONTROL_WRAPPER = "_vdGripComWrapper " + "(" + Major + ".x)";
        internal const string VDPROCONTROL_WRAPPER = "_vdProComWrapper " + "(" + Major + ".x)";
        internal const string VDCOMMANDLINECONTROL_WRAPPER = "VectorDraw CommandLine Control " + "(" + Major + ".x)";
        internal const string VDRAWCOMPONENTS = "VectorDraw Components " + "(" + Major + ".x)";
        /// <summary>
        /// The GUID texts are kept exactly as written, including letter case, which differs between
        /// entries.
        /// </summary>
        internal const string GUID_VECTRODRAW_ACTIONS_LIB = "963BC29C-6F91-433a-88ED-59F08D1C7141";
        internal const string GUID_VECTRODRAW_GEOMETRY_LIB = "97F70494-3355-4d25-8A9B-26E5CD846E50";
        internal const string GUID_VECTRODRAW_RENDER_LIB = "977F5B5D-8198-4f41-B2CB-25B742DF61ED";
        internal const string GUID_VECTRODRAW_SERIALIZE_LIB = "729F1920-2308-4618-BB59-AA1B14342BE3";
        internal const string GUID_VECTRODRAW_PROFESSIONAL_LIB = "CFF8A530-61BE-4416-8EB3-047160921536";
        internal const string GUID_VECTRODRAW_VDRAWPRO5_LIB = "A30F13D7-6CF3-4a55-B871-C5450A3EB5AE";
        internal const string GUID_VECTRODRAW_VDPROCONTROL_LIB = "9999A075-5AF6-4E1C-8942-FBF0FFFEC282";
        internal const string GUID_VECTRODRAW_VDCOMMANDLINE_LIB = "bc0af5af-4600-4e90-910c-adda88e55613";
        internal const string GUID_VECTRODRAW_VDSCROLLABLE_LIB = "146d8567-ab40-4a82-8fbb-ac2e92448ff5";
        internal const string GUID_VECTRODRAW_VDROPERTYGRID_LIB = "3aeb0489-57c7-44ca-8728-1b0e590a7cad";
        internal const string GUID_VECTRODRAW_RENDERFORMATS_LIB = "6eef8f39-321f-42f9-a893-f3e5247d6f3e";
        internal const string GUID_VECTRODRAW_VDRAY_LIB = "88f8ac51-c77d-43f0-a815-df89f35962fb";
        internal const string GUID_VECTRODRAW_IFC_LIB = "c26aa7cc-baf1-4551-b91b-76e56ca15567";
        internal const string GUID_VECTRODRAW__VDRAWI5_LIB = "2728E79C-B4F6-4823-B383-C873FE35FB97";
        internal const string GUID_VECTRODRAW_VDRAW_OCX_LIB = "EBDE3150-690A-4fe1-ABB9-48E69B6E0D36";
        internal const string GUID_VECTRODRAW_VDGRID_OCX_LIB = "F6791190-4847-4d2b-9CCC-BA71AC9F035B";
    }
}

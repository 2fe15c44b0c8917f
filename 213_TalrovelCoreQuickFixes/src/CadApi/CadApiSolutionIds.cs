/*
 * Holds string constants that identify kinds of solution, and each constant's value is spelled
 * exactly like its field name.
 */
namespace Talrovel.Core.QuickFixes.CadApi
{
    /// <summary>
    /// These are const fields, so their values are compiled into every assembly that uses them, and
    /// changing a value means rebuilding those assemblies.
    /// </summary>
    public static class CadApiSolutionIds
    {
        public const string ReplaceComponent = "ReplaceComponent";
        public const string ReplaceBends = "ReplaceBends";
        public const string RotateComponent = "RotateComponent";
        public const string SwitchSw2Lt = "SwitchSw2Lt";
        public const string ShowAndZoomNextEntity = "ShowAndZoomNextEntity";
        public const string RemoveEntity = "RemoveEntity";
        public const string AddComponent = "AddComponent";
        public const string AddPipe = "AddPipe";
        public const string ShowBuildingDataEditor = "ShowBuildingDataEditor";
        public const string EditEntity = "EditEntity";
        public const string AddReferencePoint = "AddReferencePoint";
        public const string AddEtage = "AddEtage";
        /// <summary>
        /// The two SetZToZero identifiers differ only in their middle word and are separate keys,
        /// so they must stay distinct.
        /// </summary>
        public const string SetZToZeroForRohrnetzEntities = "SetZToZeroForRohrnetzEntities";
        public const string SetZToZeroForRohrsegmentEntities = "SetZToZeroForRohrsegmentEntities";
        public const string ShowMarker = "ShowMarker";
        public const string CreateBypass = "CreateBypass";
        public const string ModifyVerticalPipes = "ModifyVerticalPipes";
    }
}

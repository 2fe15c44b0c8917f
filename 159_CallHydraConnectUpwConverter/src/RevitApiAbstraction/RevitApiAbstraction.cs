/*
 * Offers a static check for whether a Revit family instance belongs to the pipe fitting category.
 */
namespace CallHydraConnect.UpwConverter.RevitApiAbstraction
{
    using Autodesk.Revit.DB;

    public static class RevitApiAbstraction
    {
        public static bool IsFitting(FamilyInstance familyInstance)
        {
            // Only the pipe fitting category matches, so duct or conduit fittings return false.
            return familyInstance.Category.BuiltInCategory == BuiltInCategory.OST_PipeFitting;
        }
    }
}

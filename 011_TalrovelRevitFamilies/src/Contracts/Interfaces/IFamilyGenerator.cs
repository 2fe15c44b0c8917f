/*
 * Generates the Revit family of a VDI 3805 product (its TGA number) and saves it as a .rfa file.
 */
using Autodesk.Revit.ApplicationServices;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IFamilyGenerator : IService
    {
        /// <summary>
        /// Creates the family of the product in a new family document of the application and saves
        /// it in the target folder; returns the path of the saved family.
        /// </summary>
        string Generate(Application application, TgaNummer tgaNummer, string targetFolder);
    }
}

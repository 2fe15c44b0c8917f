/*
 * Creates the family parameters that the chosen data standard gives for a product.
 */
using Autodesk.Revit.DB;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IParameterGenerator : IService
    {
        void CreateParameters(Document document, TgaNummer tgaNummer);
    }
}

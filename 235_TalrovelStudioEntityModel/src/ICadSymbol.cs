/*
 * Symbol contract: insert the symbol into a document interactively, returning a bool, and bind a
 * data entity to it.
 */
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.EntityModel
{
    public interface ICadSymbol
    {
        bool AddToDrawingInteractive(CadDocument cadDocument);
        void SetDataEntity(CadEntity entity);
    }
}

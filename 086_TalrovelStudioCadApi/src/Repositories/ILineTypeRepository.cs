/*
 * Contract for activating line types, creating the default line types, and checking existence
 * either by object or by id.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dom;

namespace Talrovel.Studio.CadApi.Repositories
{
    public interface ILineTypeRepository
    {
        void ActivateLineType(CadLineType lineType);
        void CreateDefaultLineTypes();
        bool ExistsLineType(CadLineType lineType);
        bool ExistsLineType(string lineTypeID);
    }
}

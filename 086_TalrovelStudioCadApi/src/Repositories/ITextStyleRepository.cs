/*
 * Contract for an enumerable set of text styles that can be activated by id, added or updated,
 * created as defaults, synchronized with the document, and looked up.
 */
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.Repositories
{
    public interface ITextStyleRepository : IEnumerable<CadTextStyle>
    {
        void ActivateTextStyle(string styleID);
        void AddOrUpdate(CadTextStyle textStyle);
        void CreateDefaultTextStyles();
        bool ExistsTextStyle(string styleID);
        void SyncWithDocument();
        CadTextStyle TryGetTextStyle(string styleID);
    }
}

/*
 * Gives a vdDocument a way to read its active layout's selection, taking the objects selected on
 * the model first and the paper selection only when the model one is empty.
 */
#region Using Directives

using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;

#endregion

namespace Talrovel.Studio.CadApi.PelneFen.VDrawExtensionMethods
{
    public static class vdDocumentExtensions
    {
        public static vdSelection GetSelectedObjects(this vdDocument doc)
        {
            vdSelection results;

            results = doc.ActiveLayOut.SelectedOnModel();

            if (results.Count == 0)
                results = doc.ActiveLayOut.SelectedOnPaper();

            return results;
        }
    }
}

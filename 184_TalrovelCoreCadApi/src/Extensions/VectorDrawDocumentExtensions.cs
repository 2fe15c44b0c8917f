using VectorDraw.Professional.vdObjects;

namespace Talrovel.Core.CadApi.Extensions
{
    public static class VectorDrawDocumentExtensions
    {
        /// <summary>
        /// Unfortunatly, there are some bugs for saving documents using just vdDocument.SaveAs();
        /// with this code it should be working at all cases
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static global::VectorDraw.Professional.vdPrimaries.vdLayout GetSaveLayout(this vdDocument document)
        {
            // When the action layout is the model but another layout is active, the active layout
            // is returned; otherwise the action layout.
            if (document.ActionLayout == document.Model && document.ActiveLayOut != document.Model)
            {
                return document.ActiveLayOut;
            }
            return document.ActionLayout;
        }
    }
}

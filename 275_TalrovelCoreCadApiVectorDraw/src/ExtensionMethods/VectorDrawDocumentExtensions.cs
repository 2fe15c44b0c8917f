namespace Talrovel.Core.CadApi.VectorDraw.ExtensionMethods
{
    /// <summary>
    /// Provides extension methods for working with VectorDraw documents to simplify access to commonly used
    /// properties.
    /// </summary>
    /// <remarks>These extension methods streamline retrieval of document layouts, reducing boilerplate code
    /// when working with VectorDraw document structures.</remarks>
    public static class VectorDrawDocumentExtensions
    {
        /// <summary>
        /// Retrieves the layout used for saving the specified document.
        /// </summary>
        /// <remarks>Use this method when you need to access the appropriate layout for document
        /// serialization, especially to handle cases where the active layout differs from the model
        /// layout.</remarks>
        /// <param name="document">The document whose save layout is to be retrieved. Cannot be null.</param>
        /// <returns>The layout object representing the save layout for the specified document.</returns>
        public static global::VectorDraw.Professional.vdPrimaries.vdLayout GetSaveLayout(this global::VectorDraw.Professional.vdObjects.vdDocument document)
        {
            // When the action layout is the model but a different layout is active, the active
            // layout is returned instead.
            if (document.ActionLayout == document.Model && document.ActiveLayOut != document.Model)
            {
                return document.ActiveLayOut;
            }

            return document.ActionLayout;
        }
    }
}

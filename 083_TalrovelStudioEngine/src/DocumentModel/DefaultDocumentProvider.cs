/*
 * Describes the fallback document type: it points at DefaultDocument, loads its image lazily, sets
 * CanAddToProject to false and registers DefaultDocumentEditor as the IDocumentEditor under the
 * provider's internal name.
 */
using Talrovel.Common.Graphics;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DefaultDocumentProvider : DocumentTypeProvider
    {
        public DefaultDocumentProvider()
            : base(typeof (DefaultDocument).Name, "Dokument", string.Empty, typeof (DefaultDocument))
        {
            LazyLoadedImage = new LazyLoadedImage(this, @"DocumentModel/Images/document_default_16.png");
            CanAddToProject = false;
            ServiceLocator.RegisterType<IDocumentEditor, DefaultDocumentEditor>(InternalName);
        }
    }
}

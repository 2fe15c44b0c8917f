/*
 * Finds the project document whose repository CadDocumentGuid matches the guid, opens it for
 * editing if it is closed, activates it and returns it. When no document matches, it throws
 * InvalidUserOperationException.
 */
using System;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;

using Talrovel.Studio.CadApi.DwgDocumentProvider;
namespace Talrovel.Studio.Heizlast.ExtensionMethods
{
    public static class ProjectExtensions
    {
        public static IDocument OpenHeizflaechenDocumentByGuid(this Project project, Guid guid)
        {
            // Documents without an object repository are skipped; SingleOrDefault throws if more
            // than one document carries the same guid.
            var referencedDocument = project.GetAllDocumentsWhere(doc => true)
                .OfType<IDocument>()
                .Where(doc => doc.ObjectRepository != null && doc.ObjectRepository.GetObject<CadDocumentGuid>("", true).Guid == guid)
                .SingleOrDefault();

            if (referencedDocument is null)
            {
                throw new InvalidUserOperationException("Das Dokument kann nicht geöffnet werden, da es nicht (bzw. nicht mehr) Bestandteil des Projektes ist.", false);
            }

            if (referencedDocument.IsOpen == false)
            {
                referencedDocument.Edit();
            }

            referencedDocument.Activate();

            return referencedDocument;
        }
    }
}

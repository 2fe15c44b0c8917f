/*
 * Keeps a list of document type providers and answers which one handles a file or a type, starting
 * with the project, folder and default providers registered by the constructor. ResolveEditor lets
 * the user pick through an injected list box dialog when several providers accept a file, then
 * builds the editor through ServiceLocator. CreateDocumentFromFile takes the first match by
 * InternalName and falls back to the default provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DocumentTypeProviderRegistry
    {
        private readonly List<DocumentTypeProvider> _documentTypeProviders = new List<DocumentTypeProvider>();

        /// <summary>
        /// Set by Unity property injection; ResolveEditor calls it only when more than one provider
        /// accepts the file, so it must be set before that case occurs.
        /// </summary>
        [Dependency]
        public Func<IListBoxSelectionDialog> ListBoxSelectionDialogFactory { get; set; }

        public IEnumerable<DocumentTypeProvider> RegisteredDocumentTypes
        {
            get { return _documentTypeProviders; }
        }

        public IDocumentEditor ResolveEditor(string fileName)
        {
            IDocumentEditor editor = null;
            // ToArray evaluates the filter once, so the count checks below do not call
            // CanLoadDocument again.
            var documentProviders = GetDocumentTypeProvidersForFile(fileName).ToArray();
            if (!documentProviders.Any())
            {
                return new DefaultDocumentEditor();
            }

            DocumentTypeProvider documentProvider;
            if (documentProviders.Count() == 1)
            {
                documentProvider = documentProviders.Single();
            }
            else
            {
                var selectionDialog = ListBoxSelectionDialogFactory();
                // If SelectSingle returns null, no editor is resolved and the method returns null
                // rather than the default editor.
                documentProvider = selectionDialog.SelectSingle(documentProviders, "Editor zum Öffnen auswählen");
            }

            if (documentProvider != null)
            {
                // The as cast yields null when the resolved object is not an IDocumentEditor.
                editor = ServiceLocator.Resolve(documentProvider.DocumentEditorType) as IDocumentEditor;
            }

            return editor;
        }

        public DocumentTypeProviderRegistry()
        {
            RegisterProvider(new ProjectProvider());
            RegisterProvider(new DocumentFolderProvider());
            RegisterProvider(new DefaultDocumentProvider());
        }

        public DocumentTypeProvider GetDocumentTypeProviderForType(Type documentType)
        {
            // SingleOrDefault returns null when no provider implements the type and throws when
            // two do.
            return _documentTypeProviders.Where(item => item.ImplementingType == documentType).SingleOrDefault();
        }

        public IEnumerable<DocumentTypeProvider> GetDocumentTypeProvidersForFile(string fileName)
        {
            // Sorted by LocalizedName for display, unlike the private single-match lookup, which
            // sorts by InternalName.
            return _documentTypeProviders.Where(item => item.CanLoadDocument(fileName)).OrderBy(item => item.LocalizedName);
        }

        public void RegisterProvider(DocumentTypeProvider provider)
        {
            _documentTypeProviders.Add(provider);
        }

        internal IDocument CreateDocumentFromFile(string fileName)
        {
            var documentTypeProvider = GetDocumentTypeProviderForFile(fileName);
            if (documentTypeProvider == null)
            {
                // Single needs exactly one DefaultDocumentProvider in the list, which the
                // constructor registers; registering a second one makes this throw.
                documentTypeProvider = _documentTypeProviders.Where(item => item.GetType() == typeof(DefaultDocumentProvider)).Single();
            }

            return documentTypeProvider.CreateDocument(fileName);
        }

        private DocumentTypeProvider GetDocumentTypeProviderForFile(string fileName)
        {
            return _documentTypeProviders.Where(item => item.CanLoadDocument(fileName)).OrderBy(item => item.InternalName).FirstOrDefault();
        }
    }
}

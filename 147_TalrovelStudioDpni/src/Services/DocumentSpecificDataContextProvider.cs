using System;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.UserInterface;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// A tool view's data context is the instance of its view-model type registered in the active document's
    /// container (the document initialisation registers the DocumentContext there); null without a document or
    /// before the document registers one.
    /// </summary>
    public class DocumentSpecificDataContextProvider : IDataContextProvider
    {
        public object GetDataContext(IDocument document, Type type)
        {
            var container = document?.UnityContainer;
            return container != null && container.IsRegistered(type) ? container.Resolve(type) : null;
        }
    }
}

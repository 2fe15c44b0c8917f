/*
 * Supplies a data context object for a given document and a requested type.
 */
using System;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Engine.Services.UserInterface
{
    public interface IDataContextProvider
    {
        object GetDataContext(IDocument document, Type type);
    }
}

/*
 * Contract for the application a document is hosted in, giving its name, whether it is external,
 * and a way to focus it.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public interface IDocumentHostApplication
    {
        bool IsExternalApplication{ get; }
        string ApplicationName { get; }
        void Focus();
    }
}

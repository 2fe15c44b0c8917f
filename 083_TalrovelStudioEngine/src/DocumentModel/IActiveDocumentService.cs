/*
 * Supplies the document that is currently active through a single query.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public interface IActiveDocumentService
    {
        IDocument GetActiveDocument();
    }
}

/*
 * Derives from DocumentTypeProvider without adding members; TextDocumentPlugin names it as its
 * provider.
 */
using System.Windows;
using System.Windows.Controls;

using Talrovel.Studio.Engine.BookshelfModel;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.TextEditor
{
    public class TextDocumentProvider : DocumentTypeProvider
    {
    }
}

/*
 * Binds TextDocumentProvider and TextDocumentView together as the type arguments of
 * DocumentPlugin; the plugin declares no members, so all its behavior comes from that base.
 */
using Talrovel.Studio.Engine.BookshelfModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.MenuModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.ToolbarModel;

using Talrovel.Util;

namespace Talrovel.Studio.TextEditor
{
    internal class TextDocumentPlugin : DocumentPlugin<TextDocumentProvider, TextDocumentView>
    {
    }
}

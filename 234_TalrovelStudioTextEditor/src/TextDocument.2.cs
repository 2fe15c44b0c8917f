/*
 * Holds a document's content as a single settable string; the class is marked serializable and
 * adds nothing else to Document.
 */
#region USING_DIRECTIVES

using System;

using Talrovel.Studio.Engine.BookshelfModel;
using Talrovel.Studio.Engine.DocumentModel;

using Talrovel.Util;

#endregion

namespace Talrovel.Studio.TextEditor
{
    [Serializable()]
    public class TextDocument : Document
    {
        public string Text
        {
            get;set;
        }
    }
}

/*
 * Event data carrying the affected document; only code inside this assembly can set Document.
 */
using System;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DocumentEventArgs:EventArgs
    {
        public IDocument Document { get; internal set; }
    }
}

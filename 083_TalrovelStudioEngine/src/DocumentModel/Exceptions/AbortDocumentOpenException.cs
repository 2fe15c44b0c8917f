/*
 * Exception that signals opening a document should be abandoned, with a fixed message and
 * optionally the exception that caused it.
 */
using System;

namespace Talrovel.Studio.Engine.DocumentModel.Exceptions
{
    public class AbortDocumentOpenException : Exception
    {
        public AbortDocumentOpenException()
            : base("Dokument-Öffnen wird abgebrochen") { }

        public AbortDocumentOpenException(Exception innerException)
            : base("Dokument-Öffnen wird abgebrochen", innerException) { }
    }
}

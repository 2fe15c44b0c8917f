/*
 * Edits a document by starting a process whose file name is the document's file, then returns
 * without waiting; disposing the Process object only releases it and leaves the started program
 * running.
 */
using System;
using System.Diagnostics;

namespace Talrovel.Studio.Engine.DocumentModel
{
    internal class DefaultDocumentEditor : IDocumentEditor
    {
        public IDocument Document { get; protected set; }

        public void EditDocument(DocumentBase doc)
        {
            if (doc == null)
            {
                throw new ArgumentNullException();
            }

            Document = doc;
            using (var process = new Process { EnableRaisingEvents = false })
            {
                process.StartInfo.FileName = doc.FileName;
                process.Start();
            }
        }
    }
}

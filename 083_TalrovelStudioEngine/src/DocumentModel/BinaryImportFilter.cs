/*
 * Import filter for the "bin" extension that can be matched by file name but rejects every load
 * with NotSupportedException.
 */
using System;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class BinaryImportFilter : ImportFilter
    {
        public BinaryImportFilter()
            : base("bin", "Binärdatei")
        {
        }

        public override void LoadDocument(DocumentBase document, string fileName)
        {
            throw new NotSupportedException("Das Laden von Binärdateien wird nicht unterstützt.");
        }
    }
}

/*
 * Import filter for a configurable extension that matches file names like any ImportFilter but
 * throws NotSupportedException on every load attempt.
 */
using System;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class XmlImportFilter : ImportFilter
    {
        public XmlImportFilter(string fileExtension, string fileDescription)
            : base(fileExtension, fileDescription)
        {
        }

        public override void LoadDocument(DocumentBase document, string fileName)
        {
            throw new NotSupportedException("Das Laden von XML-Dateien wird nicht unterstützt.");
        }
    }
}

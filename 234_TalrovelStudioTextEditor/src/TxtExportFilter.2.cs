/*
 * Writes a TextDocument's Text to a file unchanged. Any failure is logged and rethrown as an
 * ExportFilterException wrapping the original exception. This includes a wrong document type, a
 * null document or an unwritable path.
 */
#region USING_DIRECTIVES

using System;
using System.IO;

using Talrovel.Studio.Engine.BookshelfModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;

using Talrovel.Util;

#endregion

namespace Talrovel.Studio.TextEditor
{
    public class TxtExportFilter : ExportFilter
    {
        #region ExportFilter

        public override void SaveDocument(DocumentBase document, string filename)
        {
            try
            {
                // A document of another type throws InvalidCastException here, which the catch
                // below turns into an export failure.
                TextDocument doc = (TextDocument)document;
                string text = doc.Text;

                // StreamWriter overwrites an existing file and encodes as UTF-8 without a byte
                // order mark; disposing it flushes the text.
                using (StreamWriter sw = new StreamWriter(filename))
                {
                    sw.Write(text);
                }
            }
            catch (Exception ex)
            {
                const string Message = "Export Failed";
                // log error
                Log.Error(Message + ": See inner exception", ex);
                // show message
                throw new ExportFilterException(Message + ": " + ex.Message, ex);
            }
        }

        #endregion
    }
}

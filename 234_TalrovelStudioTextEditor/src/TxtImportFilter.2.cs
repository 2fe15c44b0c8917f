/*
 * Reads a whole file into a TextDocument's Text and then calls SetSaved on it. Errors are logged
 * and rethrown as an ImportFilterException wrapping the original, so the caller receives one
 * exception type.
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
    public class TxtImportFilter : ImportFilter
    {
        public override void LoadDocument(DocumentBase document, string filename)
        {
            try
            {
                TextDocument doc = (TextDocument)document;

                // StreamReader picks the encoding from a byte order mark if present, otherwise it
                // reads the file as UTF-8.
                using (StreamReader sr = new StreamReader(filename))
                {
                    string text = sr.ReadToEnd();
                    doc.Text = text;
                }

                // Runs only after the text was read and assigned, so a failed read never marks the
                // document saved.
                doc.SetSaved();
            }
            catch (Exception ex)
            {
                const string Message = "Import Failed";
                // log error
                Log.Error(Message + ": See inner exception", ex);
                // show message
                throw new ImportFilterException(Message + ": " + ex.Message, ex);
            }
        }
    }
}

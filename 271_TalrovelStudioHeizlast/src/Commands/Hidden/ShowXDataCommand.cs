/*
 * Dumps the extended data of one CAD object into a text file and opens it. GetUserInput takes an
 * object handle from the first command argument or from an interactive pick; ExecuteNonInteractive
 * writes one block per data key: a header, then the value as indented XML, as raw text for the
 * entity data key, or a null marker.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistrationAttribute("ShowXData", Hidden = true)]
    public class ShowXDataCommand : CadEntityCommand
    {
        readonly IMessageBox _messageBox;
        string _handle;

        public ShowXDataCommand(IMessageBox messageBox)
        {
            this._messageBox = messageBox;
        }

        public override void ExecuteNonInteractive()
        {
            var s = string.Empty;

            foreach (var xdata in CadDocument.Drawing.CadObjects.GetCadObject(_handle).XDaten)
            {
                // The underline has one '=' per character of the key, so a 6-character key gets
                // six of them.
                s += xdata.Key + "\n" + new string('=', xdata.Key.Length) + "\n\n";
                if (xdata.Value == null)
                {
                    s += "Data = (null)";
                }
                else if (xdata.Key != CadGraphicObject.EntityDataId)
                {
                    s += "Type='" + xdata.Value.ObjectType + "'\n\nData:\n\n" + FormatXml(xdata.Value?.GetBinaryDataAsString());
                }
                else
                {
                    // The entity data key is decoded as plain text from its bytes, with trailing
                    // NUL characters stripped; a null byte array adds only the header.
                    var byteArray = xdata.Value?.GetBinaryByteArray();

                    if (byteArray != null)
                    {
                        using (var reader = new StreamReader(new MemoryStream(byteArray)))
                        {
                            s += "Type='" + xdata.Value.ObjectType + "'\n\nData:\n\n" + reader.ReadToEnd().Trim('\u0000');
                        }
                    }
                }

                s += "\n\n========================================================================================\n\n";
            }

            // The name is based on a new temp file with its extension changed to .txt, so the
            // shell opens it with the text-file handler.
            var fileName = Path.ChangeExtension(Path.GetTempFileName(), ".txt");

            File.WriteAllText(fileName, s);

            Process.Start(fileName);
        }

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);
            _handle = GetCommandArgs(1);

            if (string.IsNullOrEmpty(_handle))
            {
                SelectedEntity = cadEntityEditor.StartSelectEntity("Objekt markieren?");
            }

            // A selected entity's handle takes precedence over the argument; the result is false
            // when neither supplied a handle.
            if (SelectedEntity != null)
            {
                _handle = SelectedEntity.Handle.ToString();
            }

            return !string.IsNullOrEmpty(_handle);
        }

        /// <summary>
        /// Returns an empty string for null or empty input and for malformed XML; otherwise returns
        /// the document rewritten with indentation.
        /// </summary>
        static string FormatXml(string xml)
        {
            var formattedXml = "";

            if (string.IsNullOrEmpty(xml))
            {
                return formattedXml;
            }

            var ms = new MemoryStream();
            var tw = new XmlTextWriter(ms, Encoding.Unicode);
            var doc = new XmlDocument();

            try
            {
                doc.LoadXml(xml);
                tw.Formatting = Formatting.Indented;
                doc.WriteContentTo(tw);
                tw.Flush();
                ms.Flush();
                // Rewinds the stream so the reader starts at the beginning of the written output.
                ms.Position = 0;
                formattedXml = new StreamReader(ms).ReadToEnd();
            }
            catch (XmlException)
            {
                // Fail silently and leave formatted xml as emepty string
            }

            ms.Close();
            tw.Close();

            return formattedXml;
        }
    }
}

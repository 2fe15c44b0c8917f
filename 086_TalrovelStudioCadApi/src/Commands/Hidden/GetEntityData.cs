/*
 * Shows the entity data of one picked object as text in a message box. GetUserInput does all the
 * work: it picks an object, reads the EntityData bytes, decodes them, and shows the text or a
 * fallback note. ExecuteNonInteractive is empty.
 */
using System.IO;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Zeigt die Entity-Daten eines ausgewählten Objekts in einer MessageBox an
    /// </summary>
    /// <remarks>
    /// Die GetXXXData Commands funktionieren nur wenn  RecordModelessChanges eingeschaltet ist.
    /// Wenn dies wirklich benötigt wird, kann man diese Commands aktivieren
    /// </remarks>
    [CommandRegistration("GetEntityData", Hidden = true)]
    internal class GetEntityData : CadApiCommand
    {
        private readonly IMessageBox _messageBox;
        public GetEntityData(IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override bool GetUserInput()
        {
            var selectionResult = CadDocument.UserActions.StartPickBoxSelection("Bauteil markieren:");
            if (selectionResult == null)
                return false;
            var cadObject = selectionResult.SelectedObject;
            if (cadObject == null)
                return false;

            string xml=null;
            // The null-conditional turns a missing EntityData into null, which leads to the
            // fallback note rather than an exception.
            var buff = cadObject.EntityData?.GetBinaryByteArray();
            if (buff != null)
            {
                using (var memoryStream = new MemoryStream(buff))
                using (var reader = new StreamReader(memoryStream))
                {
                    // StreamReader decodes the bytes as UTF-8 unless a byte order mark says
                    // otherwise. Trim then strips NUL characters at both ends, so zero-byte
                    // padding is not shown.
                    xml = reader.ReadToEnd().Trim('\0');
                }
            }

            // An empty but non-null byte array yields an empty string, not null, so the box then
            // shows empty text instead of the note.
            Show(xml??"Es sind keine Daten am ausgewählten Objekt vorhanden.");
            return true;
        }

        private void Show(string xmlString)
        {
            _messageBox.Show(xmlString, "Entity Data",TalrovelMessageBoxButton.OK,TalrovelMessageBoxImage.Information ,TalrovelMessageBoxResult.OK);
        }

        public override void ExecuteNonInteractive()
        {

        }
    }
}

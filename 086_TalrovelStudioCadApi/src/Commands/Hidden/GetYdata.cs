using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Öffnet im Notepad Option-Informationen zu einem ausgewählten PassiveObject
    /// </summary>
    /// <remarks>
    /// Die GetXXXData Commands funktionieren nur wenn  RecordModelessChanges eingeschaltet ist.
    /// Wenn dies wirklich benötigt wird, kann man diese Commands aktivieren
    /// </remarks>
    [CommandRegistration("GetYdata", Hidden = true)]
    internal class GetYdata : CadApiCommand
    {
        public override bool GetUserInput()
        {
            var selectionResult = CadDocument.UserActions.StartPickBoxSelection("Bauteil markieren:");
            if (selectionResult == null)
                return false;
            var cadObject = selectionResult.SelectedObject;
            if (cadObject == null)
                return false;

            // The file always goes to the current user's desktop.
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            var s = cadObject.YData.GetBinaryDataAsString();
            // The fixed name "ydata.xml" replaces the output of the previous run.
            var filename = Path.Combine(desktop, "ydata.xml");
            // The text is written as UTF-8 and then opened in Notepad for reading.
            File.WriteAllText(filename, s, Encoding.UTF8);
            Process.Start("notepad.exe", filename);

            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }
    }
}

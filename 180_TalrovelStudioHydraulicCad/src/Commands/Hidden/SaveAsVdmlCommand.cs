/*
 * Saves the current VectorDraw drawing to the user's desktop under its own file name with the
 * .vdcl extension. The command is registered as SaveAsVdcl and does nothing for other kinds of CAD
 * document.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using System;
    using System.IO;
    using Studio.CadApi.VectorDrawProvider.DocumentHandling;

    [CommandRegistration("SaveAsVdcl", Hidden = true)]
    internal class SaveAsVdmlCommand : Studio.CadApi.Commands.CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            string fileName = Path.GetFileNameWithoutExtension(CadDocument.FileName);

            VectorDrawDocument drawing = CadDocument as VectorDrawDocument;
            if (drawing == null) return;

            var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), fileName + ".vdcl");
            drawing.SaveAs(filename, true);
        }
    }

}

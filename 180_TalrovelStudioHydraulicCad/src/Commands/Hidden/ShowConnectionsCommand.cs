/*
 * Lists the connection points of one picked pipe-network component or pipe segment in a text file
 * on the desktop, then opens the file in Notepad. GetUserInput takes the entity handle from the
 * first command argument or, if none is given, lets the user pick an entity. ExecuteNonInteractive
 * then writes one numbered line per connection of the selected entity. Other entity types produce
 * no file.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using System.Globalization;
using System.IO;
using Diagnostics = System.Diagnostics;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("ShowConnections", Hidden = true)]
    public class ShowConnectionsCommand : CadEntityCommand
    {
        private CadHandle _handle;
        private readonly string _resultFileName;

        public ShowConnectionsCommand()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The file is named result.xml but receives plain text lines, and each run overwrites
            // it.
            _resultFileName = Path.Combine(folder, "result.xml");
        }

        public override bool GetUserInput()
        {
            Talrovel.Core.EntityModel.CadEntityEditor editor = new Talrovel.Core.EntityModel.CadEntityEditor(CadEditor, EntityRepository);
            _handle = (CadHandle)GetCommandArgs(1);
            if (string.IsNullOrEmpty(_handle)) SelectedEntity = editor.StartSelectEntity("Objekt markieren?");
            // When an entity is selected, its handle overrides the one from the arguments.
            if (SelectedEntity != null) _handle  = (CadHandle) SelectedEntity.Handle.ToString();
            // The command proceeds only when some handle is known.
            return !string.IsNullOrEmpty(_handle);
        }

        public override void ExecuteNonInteractive()
        {
            if (SelectedEntity is RohrnetzEntity rohrnetzEntity)
            {
                ShowSymbolConnections(rohrnetzEntity);
                return;
            }
            if (SelectedEntity is RohrsegmentEntity rohrsegmentEntity)
            {
                ShowPipeConnections(rohrsegmentEntity);
                return;
            }
        }

        private void ShowPipeConnections(RohrsegmentEntity rohrsegmentEntity)
        {
            int i = 0;

            using (TextWriter tw = new StreamWriter(_resultFileName))
            {
                foreach (CadEntityConnection connection in rohrsegmentEntity.Connections)
                {
                    var point = connection.VerbindungsPunkt;
                    // Numbering starts at 0 on every run. The invariant culture governs only the
                    // index; the point text comes from the point's own ToString. Example:
                    // linienende 0 : followed by the point.
                    string text = string.Format(
                        CultureInfo.InvariantCulture, "linienende {0} : {1}",
                        i++, point.ToString());
                    tw.WriteLine(text);
                }
            }

            Diagnostics.Process.Start("notepad.exe", _resultFileName);
        }

        private void ShowSymbolConnections(RohrnetzEntity rohrnetzEntity)
        {
            int i = 0;

            using (TextWriter tw = new StreamWriter(_resultFileName))
            {
                foreach (CadEntityConnection connection in rohrnetzEntity.Connections)
                {
                    var point = connection.VerbindungsPunkt;
                    string text = string.Format(
                        CultureInfo.InvariantCulture, "Vbgd {0} : {1}",
                        i++, point.ToString());
                    tw.WriteLine(text);
                }
            }

            // Notepad is started only after the writer is disposed, so the file is complete and
            // closed when it opens.
            Diagnostics.Process.Start("notepad.exe", _resultFileName);
        }

    }

}

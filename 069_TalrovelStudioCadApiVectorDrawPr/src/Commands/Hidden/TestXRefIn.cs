/*
 * Registers the hidden "xrefin" command, which does its work while gathering input. It attaches
 * each file in the desktop folder XrefsDemo whose name ends in ".dwg", in any letter case, as an
 * external reference of the current drawing, then requests a redraw. Execution itself does
 * nothing.
 */
#region Using directives

using System;
using System.IO;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("xrefin", Hidden = true)]
    public class TestXRefIn
        : Studio.CadApi.Commands.CadApiCommand
    {
        public override bool GetUserInput()
        {
            // Directory.GetFiles reads only the top level of the folder and throws
            // DirectoryNotFoundException if XrefsDemo does not exist.
            var dwgs = Directory
                .GetFiles(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "XrefsDemo"))
                .Where(f => f.ToLower().EndsWith(".dwg"));

            var pointXRef = new Point3d();
            foreach (var file in dwgs)
            {
                var name = Path.GetFileNameWithoutExtension(file);
                pointXRef = pointXRef.Add(new Vector3d(20, 0, 0));
                var filePath = file;
                // The reference takes the file name without its extension, so "Pump.dwg" becomes
                // "Pump".
                var cadXRef = new CadXRef(filePath, name);
                CadDocument.Drawing.CadXrefs.Add(cadXRef);
            }

            CadEditor.RequestRedraw();

            return true;
        }

        public override void ExecuteNonInteractive()
        {
        }
    }
}

/*
 * Registers the hidden "xrefserv" command. It builds one XRefEntityInfo per ".dwg" file in the
 * desktop folder XrefsDemo and hands the whole list to XrefArrangementService.AddOrExchangeXrefs
 * for the current drawing, using InsertOrientation.Upper and a final argument of false.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Studio.Engine.CommandModel;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("xrefserv", Hidden = true)]
    public class TestXRefService
        : Studio.CadApi.Commands.CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            var service = new XrefArrangementService();

            var dwgs = Directory
                .GetFiles(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "XrefsDemo"))
                .Where(f => f.ToLower().EndsWith(".dwg"));

            var xrefList = new List<XRefEntityInfo>();
            var i = 0;
            foreach (var file in dwgs)
            {
                // Each entry gets the running index as its first argument and "E_" plus that index
                // as its name. For example, the third file gets 2 and "E_2". Every other argument
                // is the same for each file.
                var xrefEnt = new XRefEntityInfo(i, "E_" + i, 2.8, 0.25, 0.1, file, "", InsUnit.Meters,
                    UpdateType.NthLevelSave);
                xrefList.Add(xrefEnt);
                i++;
            }

            service.AddOrExchangeXrefs(CadDocument.Drawing, xrefList, InsertOrientation.Upper, false);
        }
    }
}

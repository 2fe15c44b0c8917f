/*
 * Saves the sanitary trade's DPNI network to a .lorrivan file chosen by the user, with a .upw file
 * and a .hmap file beside it under the same base name. Nothing is saved until the project state is
 * at least Dimensioned. All the work happens in GetUserInput, which asks for the target path and
 * then writes all three files.
 */
using System;
using System.IO;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands;
using Microsoft.Win32;

namespace Talrovel.Studio.Dpni.Commands
{

    [CommandRegistration("SaveLorrivanModel")]
    internal class SaveLorrivanModelCommand : HaustechnikCommand
    {
        private readonly DocumentContext _documentContext;

        public SaveLorrivanModelCommand(DocumentContext documentContext)
        {
            _documentContext = documentContext;
            IsExecutedAsync = false;
        }

        public override void ExecuteNonInteractive()
        {
        }



        public override Boolean GetUserInput()
        {
            var dpni = _documentContext.CalculationDocument.GetDpni(Trade.Sanitärtechnik);
            // Below Dimensioned no dialog appears, nothing is written, and the command still
            // returns true.
            if (dpni.ProjectState >= ProjectState.Dimensioned)
            {

                var saveNetworkDialog = new SaveFileDialog
                {
                    Filter = "LORRIVAN Modell (*.lorrivan)|*.lorrivan",
                    Title = "LORRIVAN Modell speichern"
                };
                if (saveNetworkDialog.ShowDialog() == true)
                {
                    (dpni as ISimulationPersistence).SaveNetwork(saveNetworkDialog.FileName);

                    // Path.ChangeExtension replaces only the extension, so net.lorrivan becomes
                    // net.upw and, below, net.hmap in the same folder.
                    UpwXmlSerializer.SaveUpw(Path.ChangeExtension(saveNetworkDialog.FileName, ".upw"), dpni.Network);
                    HydraulicMapXmlSerializer.SaveMap(Path.ChangeExtension(saveNetworkDialog.FileName, ".hmap"),
                                                      dpni.GetHydraulicMap());
                }
            }

            // Returns true whether the user saved, cancelled the dialog or the state was too low.
            return true;
        }
    }
}

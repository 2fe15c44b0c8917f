/*
 * Saves the potable-water circulation simulation model to a .dcs file. All of the work runs
 * synchronously in GetUserInput: a save dialog chooses the path, the model is read from the
 * document's calculation, and SimulationModelPersistor writes it.
 */
using System.Linq;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Commands;
using Microsoft.Win32;
using Talrovel.Core.Simulation.Contracts.Model;

namespace Talrovel.Studio.Dpni.Commands
{
    [CommandRegistration("SaveSimualtion")]
    internal class SaveSimualtionCommand : HaustechnikCommand
    {
        private readonly DocumentContext _documentContext;

        public SaveSimualtionCommand(DocumentContext documentContext)
        {
            _documentContext = documentContext;
            IsExecutedAsync = false;
        }

        public override void ExecuteNonInteractive()
        {
   
        }

        public override bool GetUserInput()
        {
            var dialog = new SaveFileDialog();
            dialog.Filter = "Simulation (*.dcs)|*.dcs";
            dialog.Title = "Simulations Dokument";
            
            // ShowDialog returns a nullable bool, so a null result counts as a cancel, just like
            // false, and the method returns false.
            if (dialog.ShowDialog() ?? false)
            {
                // This line throws if GetDpni returns something other than a DpniPotableWater, or
                // if there is no CirculationSimulationContainer. Only the first container is
                // saved.
                var model = ((DpniPotableWater) _documentContext.CalculationDocument.GetDpni(Talrovel.Core.Dpni.Contracts.Trade.PotableWater)).Simulation.GetContainers().OfType<CirculationSimulationContainer>().First().Model.GetModel();
                // If the model is null, nothing is written and the method returns false.
                if (model != null)
                {
                    SimulationModelPersistor.Save(model,dialog.FileName);
                    return true;
                }
            }
            return false;
        }
    }
}

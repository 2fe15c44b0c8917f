/*
 * Edits simulation report options for a fixed set of simulation containers supplied at
 * construction. When the base model is set to a non-null value, each container's simulation result
 * is extended with its strategy, map, network and name. The generator turns these extended results
 * into root objects, which are stored on the current options. The generator also receives a change
 * handler, so edits inside those objects raise one notification for SimulationRootObjects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Printing.UI.ViewModels;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions
{
    public class LorrivanSimulationReportOptionsEditorViewModel : ReportOptionenEditorViewModel<
        LorrivanSimulationReportOptions>
    {
        /// <summary>
        /// Kept for the object's lifetime so the root objects can be rebuilt every time a new model
        /// is assigned.
        /// </summary>
        private readonly LorrivanSimulationReportData[] _containers;

        public LorrivanSimulationReportOptionsEditorViewModel(LorrivanSimulationReportData[] containers,
            IPresetsRepository<LorrivanSimulationReportOptions> simulationReportOptionsRepository,
            PresetPickerViewModel<LorrivanSimulationReportOptions> presetPickerViewModel,
            IUserDataRepository userDataRepository)
            : base(simulationReportOptionsRepository, presetPickerViewModel, userDataRepository)
        {
            _containers = containers;
        }

        public override object Model
        {
            get => base.Model;
            set
            {
                base.Model = value;
                // Runs after the base assignment so the cast property below sees the new model; a
                // null model skips the rebuild entirely.
                if (Model != null)
                {
                    var extendedResults = new List<ExtendedSimulationResult>();
                    foreach (var reportData in _containers)
                    {
                        // One extended result per container, in container order; an empty
                        // container array produces an empty root-object array.
                        var extendedResult =
                            reportData.SimulationResult.CreateExtendedSimulationResult(reportData.Strategy,
                                reportData.Map,
                                reportData.Network, reportData.Name);
                        extendedResults.Add(extendedResult);
                    }

                    // The handler is passed along so later changes inside the generated objects
                    // reach HelperOnPropertyChanged.
                    LorrivanSimulationReportOptions.SimulationRootObjects =
                        Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators.LorrivanSimulationReportGenerator.GetSimulationRootObjects(extendedResults.ToArray(),
                            HelperOnPropertyChanged);
                }
            }
        }

        /// <summary>
        /// Plain cast: a Model of another type throws InvalidCastException, while a null Model
        /// yields null.
        /// </summary>
        public LorrivanSimulationReportOptions LorrivanSimulationReportOptions => (LorrivanSimulationReportOptions)Model;

        /// <summary>
        /// Ignores sender and arguments and forwards every change as a single notification named
        /// after SimulationRootObjects.
        /// </summary>
        private void HelperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(LorrivanSimulationReportOptions.SimulationRootObjects));
        }
    }
}

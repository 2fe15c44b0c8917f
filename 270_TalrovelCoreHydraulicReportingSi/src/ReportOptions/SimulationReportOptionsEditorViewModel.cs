/*
 * Edits simulation report options for the UI, with loading, presets and user data handled by the
 * base editor. Setting a non-null Model rebuilds the options' simulation root objects from the
 * injected simulation core, and a callback relays their changes as a SimulationRootObjects
 * notification. The flow-path filter is read and written straight through to the options object
 * and validated by pattern.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WPF;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators;
using Talrovel.Core.Simulation;
using Talrovel.Printing.UI.ViewModels;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions
{
  public class SimulationReportOptionsEditorViewModel : ReportOptionenEditorViewModel<SimulationReportOptions>
  {
    private readonly SimulationCore _simulationCore;

    public SimulationReportOptionsEditorViewModel(SimulationCore simulationCore,
      IPresetsRepository<SimulationReportOptions> simulationReportOptionsRepository,
      PresetPickerViewModel<SimulationReportOptions> presetPickerViewModel, IUserDataRepository userDataRepository)
      : base(simulationReportOptionsRepository, presetPickerViewModel, userDataRepository)
    {
      _simulationCore = simulationCore;
    }

    public override object? Model
    {
      get { return base.Model; }
      set
      {
        base.Model = value;
        if (Model != null)
        {
          // Rebuilt on every non-null assignment, so earlier root objects are replaced rather than
          // merged.
          SimulationReportOptions.SimulationRootObjects =
            SimulationReportGenerator.CreateSimulationRootObjects(_simulationCore, HelperOnPropertyChanged);
        }
      }
    }

    /// <summary>
    /// Throws when Model holds another type; when Model is null it yields null, so members reading
    /// through it then fail.
    /// </summary>
    public SimulationReportOptions SimulationReportOptions => (SimulationReportOptions) Model!;

    [RegularExpression("^[0-9\\d,\\d-]+$",
      ErrorMessageResourceType = typeof(Properties.Resources),
      ErrorMessageResourceName = nameof(Properties.Resources.SimulationReportOptionsEditorViewModel_FließwegFilter_Fließweg_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten))]
    public string? FließwegFilter
    {
      get { return SimulationReportOptions.FließwegFilter; }
      set
      {
        // Unchanged values return early, so no redundant change notification is raised.
        if (value == SimulationReportOptions.FließwegFilter) return;
        SimulationReportOptions.FließwegFilter = value;
        this.OnPropertyChanged();
      }
    }

    private void HelperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      this.OnPropertyChanged("SimulationRootObjects");
    }
  }
}

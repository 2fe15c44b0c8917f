using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.ViewModels;
using Talrovel.Ui.Wpf.Commands;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Talrovel.Core.Simulation.UI
{
  /// <seealso cref="ViewModel" />
  public class SimulationViewModel : ViewModel
  {
    private Flowpath _selectedFlowpath;
    private Section _selectedSection;
    private SimulationObject _selectedSymbol;
    private SimulationRootObject _simulationRootObject;

    public SimulationViewModel(SimulationCore simulationCore,
      IMaterialRepository materialRepository,
      IManufacturerRepository manufacturerRepository)
    {
      SimulationCore = simulationCore;
      MaterialRepository = materialRepository;
      ManufacturerRepository = manufacturerRepository;
      // Selecting the first boiler here also selects its first flow path, section and symbol
      // through the setter chain, before the core events are attached.
      SelectedBoiler = simulationCore.Boilers.FirstOrDefault();

      SimulationCore.Loaded += SimulationCore_Loaded;
      SimulationCore.SimulatedStateChanged += SimulationCore_IsSimulatedChanged;

      GlobalValveAdjustmentCommand = new DelegateCommand(GlobalValveAdjustment, CanGlobalValveAdjustment);
      ResetSimulationCommand = new DelegateCommand(ResetSimulation);
      SimulateCommand = new DelegateCommand(Simulate);
      EditProjectSettingsCommand = new DelegateCommand(EditProjectSettings);
      ShowCoverCommand = new DelegateCommand(ShowCover);
      ShowDifferentAdjustmentsCommand = new DelegateCommand(ShowDifferentAdjustments);
      ShowProjectStatisticCommand = new DelegateCommand(ShowProjectStatistic);
    }

    /// <summary>
    /// Gets a value indicating whether [valves disabled].
    /// </summary>
    /// <value>
    /// <c>true</c> if valves disabled; otherwise, <c>false</c>.
    /// </value>
    public bool DisableValves
    {
      get => SimulationCore.DisableValves;
      set
      {
        // An unchanged value skips the extra simulation run.
        if (value == SimulationCore.DisableValves)
        {
          return;
        }

        SimulationCore.DisableValves = value;
        // Turning valves on or off changes the results, so the network is simulated again before
        // listeners are told.
        SimulationCore.TrySimulate();
        OnPropertyChanged();
      }
    }

    public ICommand EditProjectSettingsCommand { get; }

    public ICommand GlobalValveAdjustmentCommand { get; }

    /// <summary>
    /// Gets the manufacturer repository.
    /// </summary>
    /// <value>
    /// The manufacturer repository.
    /// </value>
    public IManufacturerRepository ManufacturerRepository { get; }

    /// <summary>
    /// Gets the material repository.
    /// </summary>
    /// <value>
    /// The material repository.
    /// </value>
    public IMaterialRepository MaterialRepository { get; }

    /// <summary>
    /// Gets the messages.
    /// </summary>
    /// <value>
    /// The messages.
    /// </value>
    public IEnumerable<SimulationMessage> Messages =>
      SimulationCore.MessagesBoiler.ToArray();

    /// <summary>
    /// Gets the reset simulation command.
    /// </summary>
    /// <value>
    /// The reset simulation command.
    /// </value>
    public ICommand ResetSimulationCommand { get; }

    /// <summary>
    /// Gets the sections.
    /// </summary>
    /// <value>
    /// The sections.
    /// </value>
    public IEnumerable<Section> Sections => _selectedFlowpath?.Sections;

    /// <summary>
    /// Gets or sets the selected boiler.
    /// </summary>
    /// <value>
    /// The selected boiler.
    /// </value>
    public Boiler SelectedBoiler
    {
      // Any root object that is not a Boiler reads as no boiler selected.
      get => _simulationRootObject as Boiler;
      set
      {
        // The setter only compares boilers, so assigning a boiler while a non-boiler root is
        // selected always replaces it.
        if (SelectedBoiler != value)
        {
          _simulationRootObject = value;
          OnAllPropertiesChanged();
          OnSimulationRootChanged();
          OnSelectedSymbolChanged();

          // An existing flow path is kept, even one from another boiler; only an empty selection
          // gets the boiler's first path.
          if (SelectedBoiler != null && _selectedFlowpath == null)
          {
            SelectedFlowpath = SelectedBoiler.Flowpathes.FirstOrDefault();
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the selected Flowpath.
    /// </summary>
    /// <value>
    /// The selected Flowpath.
    /// </value>
    public Flowpath SelectedFlowpath
    {
      get => _selectedFlowpath;
      set
      {
        if (_selectedFlowpath != value)
        {
          _selectedFlowpath = value;

          // First throws if the new flow path has no sections.
          if (_selectedFlowpath != null && !_selectedFlowpath.Sections.Contains(SelectedSection))
          {
            SelectedSection = _selectedFlowpath.Sections.First();
          }

          OnPropertyChanged(nameof(SelectedFlowpath));
          OnPropertyChanged(nameof(Sections));
          OnSelectedFlowpathChanged();

          // Setting the boiler last can call back into this setter through
          // UpdatesSelectedProperties; the equality guard stops the loop.
          if (_selectedFlowpath != null)
          {
            SelectedBoiler = _selectedFlowpath?.Boiler;
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the selected section.
    /// </summary>
    /// <value>
    /// The selected section.
    /// </value>
    public Section SelectedSection
    {
      get => _selectedSection;
      set
      {
        if (_selectedSection != value)
        {
          _selectedSection = value;
          if (_selectedSection != null)
          {
            // A symbol outside the new section is replaced by its first symbol, or null when it
            // has none.
            if (!_selectedSection.Symbols.Contains(SelectedSymbol))
            {
              SelectedSymbol = _selectedSection.Symbols.FirstOrDefault();
            }

            // A section outside the current path moves the selection to the first path in the core
            // that holds it.
            if (_selectedFlowpath != null && !_selectedFlowpath.Sections.Contains(_selectedSection))
            {
              SelectedFlowpath = _selectedSection.SimulationCore.FlowPathes
                .FirstOrDefault(fp => fp.Sections.Contains(_selectedSection));
            }
          }

          OnPropertyChanged(nameof(SelectedSection));
          OnSelectedSectionChanged();
        }
      }
    }

    /// <summary>
    /// Gets or sets the selected simulation root object.
    /// </summary>
    /// <value>
    /// The selected simulation root object.
    /// </value>
    public SimulationRootObject SelectedSimulationRootObject
    {
      get => _simulationRootObject;
      set
      {
        if (_simulationRootObject != value)
        {
          ForceSettingSelectedSimulationRootObject(value);
        }
      }
    }

    /// <summary>
    /// Gets the selected symbol.
    /// </summary>
    /// <value>
    /// The selected symbol.
    /// </value>
    public SimulationObject SelectedSymbol
    {
      get => _selectedSymbol;
      set
      {
        if (_selectedSymbol != value)
        {
          _selectedSymbol = value;

          // A symbol outside the current section pulls the section, and through it the flow path,
          // along with it.
          if (_selectedSymbol is Symbol s && _selectedSection != null && !_selectedSection.Symbols.Contains(SelectedSymbol))
          {
            SelectedSection = s.Section;
          }

          OnPropertyChanged(nameof(SelectedSymbol));
          OnSelectedSymbolChanged();
        }
      }
    }

    /// <summary>
    /// Gets the show cover command.
    /// </summary>
    /// <value>
    /// The show cover command.
    /// </value>
    public ICommand ShowCoverCommand { get; }

    /// <summary>
    /// Gets the show different adjustments command.
    /// </summary>
    /// <value>
    /// The show different adjustments command.
    /// </value>
    public ICommand ShowDifferentAdjustmentsCommand { get; }

    public ICommand ShowProjectStatisticCommand { get; }

    public ICommand SimulateCommand { get; }

    /// <summary>
    /// Gets the simulation core.
    /// </summary>
    /// <value>
    /// The simulation core.
    /// </value>
    public SimulationCore SimulationCore { get; }

    /// <summary>
    /// Gets the simulation root objects.
    /// </summary>
    /// <value>
    /// The simulation root objects.
    /// </value>
    public IEnumerable<SimulationRootObject> SimulationRootObjects => SimulationCore.Boilers.Cast<SimulationRootObject>();

    /// <summary>
    /// Gets the state.
    /// </summary>
    /// <value>
    /// The state.
    /// </value>
    public SimulationState State
    {
      // Only a boiler root reports Circulation; every other root, or none, reports None.
      get
      {
        if (SelectedBoiler != null)
        {
          return SimulationState.Circulation;
        }

        return SimulationState.None;
      }
    }

    public ICommand StopFlushingCommand { get; }

    public event EventHandler<Flowpath> SelectedFlowpathChanged;

    public event EventHandler<Section> SelectedSectionChanged;

    public event EventHandler<SimulationObject> SelectedSymbolChanged;

    public event EventHandler<SimulationRootObject> SimulationRootChanged;

    /// <summary>
    /// Unlike the property setter, this raises all change events even when the value is the same
    /// object.
    /// </summary>
    public void ForceSettingSelectedSimulationRootObject(SimulationRootObject value)
    {
      _simulationRootObject = value;

      OnAllPropertiesChanged();
      OnSimulationRootChanged();
      OnSelectedSymbolChanged();
    }

    /// <summary>
    /// Sets the cad selected flow path identifier.
    /// </summary>
    /// <param name="flowpathId">The flowpath identifier.</param>
    public void SetCadSelectedFlowPathId(string flowpathId)
    {
      // SingleOrDefault throws if two flow paths share the id.
      var flowpath = SimulationCore.FlowPathes.SingleOrDefault(fp => fp.Id == flowpathId);

      if (flowpath != null)
      {
        SelectedBoiler = flowpath.Boiler;
        SelectedFlowpath = flowpath;
      }
    }

    /// <summary>
    /// Sets the cad selected handle.
    /// </summary>
    /// <param name="handle">The handle.</param>
    /// <returns></returns>
    public bool SetCadSelectedHandle(string handle)
    {
      if (string.IsNullOrEmpty(handle))
      {
        return false;
      }

      // The selected boiler is searched first so a handle found there wins over one elsewhere in
      // the core.
      var symbol = (SelectedBoiler?.Symbols.FirstOrDefault(s => s.Handle == handle)
               ?? SimulationCore.Symbols.FirstOrDefault(s => s.Handle == handle));

      if (symbol == null)
      {
        return false;
      }

      // The symbol is set before and again after the boiler, because changing the boiler runs
      // UpdatesSelectedProperties, which puts the boiler's first pump in its place.
      SelectedSymbol = symbol;
      SelectedBoiler = symbol.Section.Boiler;
      SelectedSymbol = symbol;

      SelectedSection = symbol.Section;

      // The section setter only fixes the path when one is already selected, so an empty or stale
      // path is looked up here.
      if (SelectedFlowpath == null || !SelectedFlowpath.Sections.Contains(SelectedSection))
      {
        SelectedFlowpath = SelectedSimulationRootObject?.Flowpathes.FirstOrDefault(f => f.Sections.Contains(SelectedSection));
      }

      return true;
    }

    /// <summary>
    /// Sets the cad selected Section.
    /// </summary>
    /// <param name="sectionId">The Section.</param>
    public void SetSection(string sectionId)
    {
      // An unknown id, or no root, clears the section; SingleOrDefault throws on duplicate ids.
      var section = SelectedSimulationRootObject?.Sections.SingleOrDefault(sec => sec.Id == sectionId);

      SelectedSection = section;
    }

    /// <summary>
    /// Called when the simulation root changed.
    /// </summary>
    protected void OnSimulationRootChanged()
    {
      UpdatesSelectedProperties();

      SimulationRootChanged?.Invoke(this, SelectedSimulationRootObject);
    }

    /// <summary>
    /// Determines whether this instance can global valve adjustment.
    /// </summary>
    private bool CanGlobalValveAdjustment() => SelectedBoiler != null;

    private void EditProjectSettings()
    {
      var dialog = new Dialoge.DlgParams(SimulationCore);

      // The project settings change the results only when confirmed, so the simulation reruns only
      // on OK.
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        SimulationCore.TrySimulate();
      }
    }

    /// <summary>
    /// Globals the valve adjustment.
    /// </summary>
    private void GlobalValveAdjustment()
    {
      var adjustment = new AdjustmentService();
      // The new valve settings have no effect on the shown results until the simulation runs
      // again.
      adjustment.GlobalValveAdjustment(SelectedBoiler);
      SimulationCore.TrySimulate();
    }

    private void OnSelectedFlowpathChanged()
    {
      SelectedFlowpathChanged?.Invoke(this, _selectedFlowpath);
    }

    private void OnSelectedSectionChanged()
    {
      SelectedSectionChanged?.Invoke(this, _selectedSection);
    }

    private void OnSelectedSymbolChanged()
    {
      SelectedSymbolChanged?.Invoke(this, _selectedSymbol);
    }

    /// <summary>
    /// Resets this instance.
    /// </summary>
    private void ResetSimulation()
    {
      // The reset clears the whole project, so it asks first; anything but Yes leaves it
      // untouched.
      var ret = MessageBox.Show(Properties.Resources.Message_ResetProject, Properties.Resources.Attention,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (ret == DialogResult.Yes)
      {
        SimulationCore.ResetAll();
        SimulationCore.TrySimulate();
      }
    }

    private void ShowCover()
    {
      var coverDlg = new Dialoge.DlgCover(SimulationCore.Cover);
      coverDlg.ShowDialog();
    }

    private void ShowDifferentAdjustments()
    {
      SelectedBoiler?.LogChanges();
    }

    private void ShowProjectStatistic()
    {
      SimulationCore?.LogStatistic();
    }

    /// <summary>
    /// Simulates this instance.
    /// </summary>
    private void Simulate()
    {
      SimulationCore.Simulation();
    }

    private void SimulationCore_IsSimulatedChanged(object sender, EventArgs e)
    {
      // Setting each selection to null and back makes the setters raise their events again, so
      // views reload the new results for the same objects.
      var selectedFlowpath = SelectedFlowpath;
      SelectedFlowpath = null;
      SelectedFlowpath = selectedFlowpath;

      var selectedSection = SelectedSection;
      SelectedSection = null;
      SelectedSection = selectedSection;

      OnAllPropertiesChanged();
    }

    /// <summary>
    /// Handles the Loaded event of the SimulationCore control.
    /// </summary>
    private void SimulationCore_Loaded(object sender, EventArgs e)
    {
      SelectedBoiler = SimulationCore.Boilers.FirstOrDefault();
      UpdatesSelectedProperties();
      OnAllPropertiesChanged();
    }

    private void UpdatesSelectedProperties()
    {
      if (SelectedBoiler != null)
      {
        // The first flow path is picked here, as when selecting a boiler with no path.
        SelectedFlowpath = SelectedBoiler.Flowpathes.FirstOrDefault();

        // With no flow paths or no pumps the symbol becomes null.
        SelectedSymbol = SelectedFlowpath?.Sections.SelectMany(sec => sec.Pumps).FirstOrDefault();
      }
    }
  }
}

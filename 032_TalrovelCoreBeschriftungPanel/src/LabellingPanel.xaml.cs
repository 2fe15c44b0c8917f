/*
 * Hosts the labelling commands in a WPF panel and binds the template choice and labelling flags
 * straight to the configuration objects given to the constructor. Each command sends its
 * ILabelingFunctions call through ExecuteLabelingFunc, which sets a busy flag so only one call
 * runs at a time. Most commands also stay disabled until the project state reaches Calculated.
 * When associative labelling is on, project-state and simulation events from IDpni refresh or
 * invalidate the labels without user input, and events from ILabelingFunctions are passed on with
 * the panel as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.Threading;
using Talrovel.Core.Beschriftung.Panel.Configuration;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.UI;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Ui.Wpf.Commands;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.Beschriftung.Panel
{
    public partial class LabellingPanel : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared settings objects; the property setters below write into them directly instead of
        /// keeping copies in the panel.
        /// </summary>
        private readonly IDpni _dpni;
        private readonly HydraulicLabelingParams _hydraulicLabelingParams;
        private readonly LabelingConfiguration _labelingConfiguration;
        private readonly ILabelingFunctions _labelingFunctions;
        private readonly LabelingTradeId _labelingTradeId;
        private readonly LabelingTemplatesConfiguration _templatesData;

        /// <summary>
        /// True only while ExecuteLabelingFunc is running a function; every command except
        /// AddMTextCommand checks it in its can-execute condition.
        /// </summary>
        private bool _isBusy;

        public event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;

        public event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;

        public event EventHandler<string> LabelSettingsModified;

        /// <summary>
        /// Runs once, before the first panel is built, and merges the data templates from the
        /// assembly that defines CadApiLabelingEditors into the application resources so they
        /// resolve anywhere; Application.Current must already exist.
        /// </summary>
        static LabellingPanel()
        {
            var dataTemplateDict = new ResourceDictionary
            {
                Source = new Uri($"pack://application:,,,/{typeof(CadApiLabelingEditors).Assembly.FullName};component/LabelingDataTemplates.xaml")
            };
            Application.Current.Resources.MergedDictionaries.Add(dataTemplateDict);
        }

        public LabellingPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabellingPanel"></see> class.
        /// </summary>
        public LabellingPanel(
            ILabelingFunctions labelingFunctions,
            IDpni dpni,
            LabelingTradeId labelingTradeId,
            LabelingTemplatesConfiguration templatesData,
            HydraulicLabelingParams hydraulicLabelingParams,
            LabelingConfiguration labelingConfiguration)
        {
            _dpni = dpni;
            _labelingTradeId = labelingTradeId;
            _templatesData = templatesData;
            _hydraulicLabelingParams = hydraulicLabelingParams;
            _labelingConfiguration = labelingConfiguration;

            // Template editing, moving, deleting and resetting only need the panel to be idle; the
            // commands that read calculation results also need IsProjectCalculatedAndNotBusy to
            // hold.
            EditLabellingTemplatesCommand = new DelegateCommand(OnEditLabellingTemplates, () => !_isBusy);
            // The lambdas read _labelingFunctions when they run, not when they are created, so
            // assigning the field further down still works.
            LabelAllCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.LabelDrawing()), IsProjectCalculatedAndNotBusy);
            LabelObjectCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.LabelObject()), IsProjectCalculatedAndNotBusy);
            LabelObjectIndividualCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.LabelObjectIndividual()), IsProjectCalculatedAndNotBusy);
            MoveLabellingCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.MoveLabel()), () => !_isBusy);
            DeleteLabelCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.DeleteLabel()), () => !_isBusy);
            UpdateLabellingCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.UpdateLabeling()), IsProjectCalculatedAndNotBusy);
            ResetLabellingCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.ResetLabels()), () => !_isBusy);
            CreateLegendCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.CreateLegend()), IsProjectCalculatedAndNotBusy);
            // Created without a can-execute condition, so neither the busy flag nor the project
            // state gates it.
            AddMTextCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.AddMText()));
            CreateIsoCommand = new DelegateCommand(() => ExecuteLabelingFunc(() => _labelingFunctions?.CreateIso()), IsProjectCalculatedAndNotBusy);

            // Every IDpni reports project-state changes; the simulation-finished event is only
            // subscribed when the instance also implements ISimulation.
            _dpni.ProjectStateChanged += Dpni_ProjectStateChanged;
            if (_dpni is ISimulation dpniSimulation)
            {
                dpniSimulation.AllContainersFinishedSimulation += Simulation_AllContainersFinishedSimulation;
            }

            _labelingFunctions = labelingFunctions;
            // Passes the event on with the panel as sender, then refreshes the template bindings
            // because a drawing function may have changed the template list or the selection.
            _labelingFunctions.AfterDrawingFunctionExecuted += (s, e) =>
            {
                AfterDrawingFunctionExecuted?.Invoke(this, e);

                this.OnPropertyChanged(nameof(Templates));
                this.OnPropertyChanged(nameof(SelectedTemplate));
            };
            _labelingFunctions.BeforeDrawingFunctionExecuted += (s, e) => BeforeDrawingFunctionExecuted?.Invoke(this, e);

            InitializeComponent();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public ICommand AddMTextCommand { get; }

        public ICommand CreateIsoCommand { get; }

        public ICommand CreateLegendCommand { get; }

        public ICommand DeleteLabelCommand { get; }

        public bool IsAssociativeLabellingEnabeld
        {
            // Stored in the shared configuration, which Dpni_ProjectStateChanged and
            // Simulation_AllContainersFinishedSimulation read, so turning it off stops the
            // automatic label updates.
            get => _labelingConfiguration.AssociativeLabelingEnabled;
            set
            {
                if (value == _labelingConfiguration.AssociativeLabelingEnabled)
                {
                    return;
                }

                _labelingConfiguration.AssociativeLabelingEnabled = value;
                this.OnPropertyChanged();
            }
        }

        public ICommand EditLabellingTemplatesCommand { get; }

        public ICommand LabelAllCommand { get; }

        public ICommand LabelObjectCommand { get; }

        public ICommand LabelObjectIndividualCommand { get; }

        public ICommand MoveLabellingCommand { get; }

        /// <summary>Gets or sets the flag if only dimension jumps should be displayed.</summary>
        public bool NurDimensionsSprünge
        {
            get => _hydraulicLabelingParams.NurDimensionsSprünge;
            set
            {
                // Only a real change notifies the bindings and raises LabelSettingsModified, which
                // carries the property name so listeners know which setting changed.
                if (_hydraulicLabelingParams.NurDimensionsSprünge != value)
                {
                    _hydraulicLabelingParams.NurDimensionsSprünge = value;
                    this.OnPropertyChanged();

                    this.LabelSettingsModified?.Invoke(this, nameof(NurDimensionsSprünge));
                }
            }
        }

        /// <summary>Gets or sets the flag if only the worst flow path should be displayed.</summary>
        public bool NurUngünstigsterFließweg
        {
            get => _hydraulicLabelingParams.NurUngünstigsterFließweg;
            set
            {
                // Same pattern as NurDimensionsSprünge: no notification when the value is
                // unchanged.
                if (_hydraulicLabelingParams.NurUngünstigsterFließweg != value)
                {
                    _hydraulicLabelingParams.NurUngünstigsterFließweg = value;
                    this.OnPropertyChanged();

                    this.LabelSettingsModified?.Invoke(this, nameof(NurUngünstigsterFließweg));
                }
            }
        }

        public ICommand ResetLabellingCommand { get; }

        /// <summary>Gets or sets the selected template.</summary>
        public ILabelingTemplate SelectedTemplate
        {
            get => _templatesData.SelectedTemplate;
            set
            {
                // Compares by reference or by the template's equality operator; setting the same
                // template again raises nothing.
                if (_templatesData.SelectedTemplate != value)
                {
                    _templatesData.SelectedTemplate = value;
                    this.OnPropertyChanged();

                    this.LabelSettingsModified?.Invoke(this, nameof(SelectedTemplate));
                }
            }
        }

        /// <summary>Gets all templates.</summary>
        public IEnumerable<ILabelingTemplate> Templates => _templatesData.Templates;

        public ICommand UpdateLabellingCommand { get; }

        /// <summary>
        /// Asks WPF to re-query every command's CanExecute, and the empty property name tells
        /// bindings that all properties may have changed, so the panel catches up on state changes
        /// made while it was hidden.
        /// </summary>
        public void OnPanelActivation()
        {
            CommandManager.InvalidateRequerySuggested();
            OnPropertyChanged(string.Empty);
        }

        public override string ToString()
        {
            return $"{nameof(LabellingPanel)}: {_labelingTradeId}, selected Template: '{this.SelectedTemplate}'";
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised by the template selector declared in the XAML; the template passed in is not
        /// used.
        /// </summary>
        private void BeschriftungsVorlagenSelectorControl_OnManageTemplatesClick(object sender,
            ILabelingTemplate e)
        {
            OnEditLabellingTemplates();
        }

        /// <summary>
        /// For example, a change from Calculated to any other state marks the labels as invalid,
        /// while any change into Calculated refreshes them without prompting. Both calls go through
        /// ThreadingHelper.InvokeInUiThread.
        /// </summary>
        private void Dpni_ProjectStateChanged(object sender, ProjectStateChangedEventArgs e)
        {
            if (_labelingConfiguration.AssociativeLabelingEnabled)
            {
                if (e.NewState != ProjectState.Calculated && e.OldState == ProjectState.Calculated)
                {
                    ThreadingHelper.InvokeInUiThread(() =>
                    {
                        _labelingFunctions.LabelInvalidCalculationResult();
                    });
                }

                if (e.NewState == ProjectState.Calculated)
                {
                    ThreadingHelper.InvokeInUiThread(() =>
                    {
                        _labelingFunctions.UpdateLabelingWithoutInteraction();
                    });
                }
            }
        }

        /// <summary>
        /// A call that arrives while another one is running is dropped, not queued. The finally
        /// block clears the flag even when func throws.
        /// </summary>
        private void ExecuteLabelingFunc(Action func)
        {
            if (_isBusy)
            {
                return;
            }

            try
            {
                _isBusy = true;
                // Makes WPF re-check the can-execute conditions so the buttons show the busy
                // state.
                CommandManager.InvalidateRequerySuggested();

                func();
            }
            finally
            {
                _isBusy = false;
            }
        }

        /// <summary>
        /// The &gt;= comparison also accepts any ProjectState value ordered after Calculated.
        /// </summary>
        private bool IsProjectCalculatedAndNotBusy() => !_isBusy && _dpni.ProjectState >= ProjectState.Calculated;

        /// <summary>
        /// After the template editor returns, both template properties are raised again so the
        /// selector shows added, removed or reselected templates.
        /// </summary>
        private void OnEditLabellingTemplates()
        {
            _labelingFunctions.EditLabellingTemplates();

            this.OnPropertyChanged(nameof(Templates));
            this.OnPropertyChanged(nameof(SelectedTemplate));
        }

        /// <summary>
        /// When associative labelling is on and the simulation is finished, the labels are
        /// refreshed without prompting, on the UI thread.
        /// </summary>
        private void Simulation_AllContainersFinishedSimulation(
            object sender,
            EventArgs e)
        {
            if (_labelingConfiguration.AssociativeLabelingEnabled)
            {
                ThreadingHelper.InvokeInUiThread(() =>
                {
                    _labelingFunctions.UpdateLabelingWithoutInteraction();
                });
            }
        }
    }
}

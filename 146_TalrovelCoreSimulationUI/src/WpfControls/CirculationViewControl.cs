/*
 * Wraps a network view (View) and mirrors this control's dependency properties into it. Each
 * property callback pushes the new value into View and refreshes it. A boiler change also hands
 * the boiler's simulation core on through SetSimulationCore. Selections made inside View come back
 * through ViewSelectObject as SelectedFlowpath or SelectedSymbol. Because those two properties
 * bind two-way, the bound sources see them. A double-click opens an editing dialog chosen by the
 * selected object's exact type, then refreshes the view and attempts a new simulation. The
 * repository fields are filled only by their property callbacks and are passed to the pump dialog.
 */
namespace Talrovel.Core.Simulation.UI.WpfControls
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;

    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.Simulation.Network;
    using Talrovel.Core.Simulation.Symbols;
    using Talrovel.Core.Simulation.UI.Dialoge;
    using Talrovel.Core.Simulation.UI.Views;
    using Talrovel.Core.Simulation.UI.WpfDialogs;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class CirculationViewControl
    {
        /// <summary>
        /// The stored repository is handed to the pump dialog. Changing it also refreshes the view.
        /// </summary>
        public static readonly DependencyProperty ManufacturerRepositoryProperty = DependencyProperty.Register(
            "ManufacturerRepository",
            typeof(IManufacturerRepository),
            typeof(CirculationViewControl),
            new FrameworkPropertyMetadata(default(IManufacturerRepository), ManufacturerRepositoryCallback));

        public static readonly DependencyProperty MaterialRepositoryProperty = DependencyProperty.Register(
            "MaterialRepository",
            typeof(IMaterialRepository),
            typeof(CirculationViewControl),
            new FrameworkPropertyMetadata(default(IMaterialRepository), MaterialRepositoryCallback));

        public static readonly DependencyProperty SelectedBoilerProperty = DependencyProperty.Register(
            "SelectedBoiler",
            typeof(Boiler),
            typeof(CirculationViewControl),
            new FrameworkPropertyMetadata(default(Boiler), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectBoilerCallback));

        public static readonly DependencyProperty SelectedFlowpathProperty = DependencyProperty.Register(
            "SelectedFlowpath",
            typeof(Flowpath),
            typeof(CirculationViewControl),
            new FrameworkPropertyMetadata(default(Flowpath), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectFlowpathCallback));

        public static readonly DependencyProperty SelectedSymbolProperty = DependencyProperty.Register(
            "SelectedSymbol",
            typeof(SimulationObject),
            typeof(CirculationViewControl),
            new FrameworkPropertyMetadata(default(SimulationObject), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectSymbolCallback));

        /// <summary>
        /// Holds the value last set through ManufacturerRepositoryProperty; it stays null until
        /// that property is assigned.
        /// </summary>
        private IManufacturerRepository _manufacturerRepository;

        private IMaterialRepository _materialRepository;

        public CirculationViewControl()
        {
            this.InitializeComponent();
            // The handlers are attached after InitializeComponent, because View is created by that
            // call.
            this.View.SelectObject += this.ViewSelectObject;
            this.View.FlowsplitterButtonClicked += this.ViewFlowsplitterButtonClicked;
            this.View.MouseDoubleClick += this.NetView_OnDoubleClick;
        }

        public Boiler SelectedBoiler
        {
            get
            {
                return (Boiler)this.GetValue(SelectedBoilerProperty);
            }

            set
            {
                this.SetValue(SelectedBoilerProperty, value);
            }
        }

        public Flowpath SelectedFlowpath
        {
            get
            {
                return (Flowpath)this.GetValue(SelectedFlowpathProperty);
            }

            set
            {
                this.SetValue(SelectedFlowpathProperty, value);
            }
        }

        public SimulationObject SelectedSymbol
        {
            get
            {
                return (SimulationObject)this.GetValue(SelectedSymbolProperty);
            }

            set
            {
                this.SetValue(SelectedSymbolProperty, value);
            }
        }

        /// <summary>
        /// Delegates straight to the hosted view.
        /// </summary>
        public override void Refresh()
        {
            this.View.Refresh();
        }

        private static void ManufacturerRepositoryCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CirculationViewControl viewControl)
            {
                viewControl._manufacturerRepository = (IManufacturerRepository)e.NewValue;
                viewControl.View.Refresh();
            }
        }

        private static void MaterialRepositoryCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CirculationViewControl viewControl)
            {
                viewControl._materialRepository = (IMaterialRepository)e.NewValue;
                viewControl.View.Refresh();
            }
        }

        private static void SelectBoilerCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CirculationViewControl viewControl)
            {
                viewControl.View.Boiler = (Boiler)e.NewValue;
                // Clearing the boiler passes a null core onward through the null-conditional
                // access.
                viewControl.SetSimulationCore(viewControl.View.Boiler?.SimulationCore);
            }
        }

        private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CirculationViewControl circulationViewControl)
            {
                // The flowpath is pushed into View, which is then redrawn. View raising
                // SelectObject for a flowpath comes back through ViewSelectObject into this
                // property.
                circulationViewControl.View.SelectedFlowpath = (Flowpath)e.NewValue;
                circulationViewControl.View.Refresh();
            }
        }

        private static void SelectSymbolCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CirculationViewControl viewControl)
            {
                viewControl.View.SelectedObject = (SimulationObject)e.NewValue;
                viewControl.View.Refresh();
            }
        }

        /// <summary>
        /// Nothing happens without a selection. Type checks use exact equality, so subclasses of
        /// the listed types open no dialog. Each dialog is modal, and the view refreshes once it
        /// closes.
        /// </summary>
        private void NetView_OnDoubleClick(object sender, EventArgs e)
        {
            if (this.View.SelectedObject == null)
            {
                return;
            }

            var type = this.View.SelectedObject.GetType();
            if (type == typeof(Boiler))
            {
                var dlgBoiler = new DlgBoiler(this.View.Boiler);
                dlgBoiler.ShowDialog();
                this.View.Refresh();
            }

            if (type == typeof(SimulationPump))
            {
                // Pump settings cannot be edited while the boiler is in rinsing (disinfection) mode.
                if (this.View.SelectedSimulationPump.Section.Boiler.Mode != Flushing.SimulationMode.Disinfect)
                {
                    var pumpDialog = new PumpDialog(this.View.SelectedSimulationPump, this._materialRepository, this._manufacturerRepository);
                    pumpDialog.ShowDialog();
                    this.View.Refresh();
                }
            }

            // All three valve types share one dialog, fed from View.SelectedValve rather than the
            // clicked object itself.
            if ((type == typeof(ThermValve)) || (type == typeof(Valve)) || (type == typeof(ElectronicValve)))
            {
                var dlgValve = new DlgValve(this.View.SelectedValve);
                dlgValve.ShowDialog();
                this.View.Refresh();
            }

            // This runs after any double-click with a selection, even when no dialog matched or
            // the pump dialog was skipped.
            this.View.Boiler.SimulationCore.TrySimulate();
        }

        /// <summary>
        /// The flow-splitter detail dialog is modal and receives the flowpath carried by the event.
        /// No refresh or simulation follows.
        /// </summary>
        private void ViewFlowsplitterButtonClicked(Events.SimulationSelectFlowpathEventArgs e)
        {
            var dlgStrömungsteilerDetailsicht = new DcsFlowsplitterDetailView(e.Flowpath);
            dlgStrömungsteilerDetailsicht.ShowDialog();
        }

        /// <summary>
        /// A flowpath selection is read back from View.SelectedFlowpath rather than from the event.
        /// Any other object, including null, becomes SelectedSymbol, so clearing the selection
        /// clears the symbol but keeps the flowpath.
        /// </summary>
        private void ViewSelectObject(object sender, Views.SelectObjectEventArgs e)
        {
            if (e.SelectedObject is Flowpath)
            {
                this.SelectedFlowpath = this.View.SelectedFlowpath;
            }
            else
            {
                this.SelectedSymbol = e.SelectedObject;
            }
        }
    }
}

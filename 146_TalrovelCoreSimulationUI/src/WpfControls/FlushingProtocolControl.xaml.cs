/*
 * Binds a WPF SelectedFlowpath and SelectedFlushingSystem to a hosted View. Each property change
 * is forwarded to the View, which is then refreshed. The simulation core is then taken from the
 * new value when it is not null, and the View is handed to SetControl. Both properties bind
 * two-way by default, so changes made through them flow back to bound sources.
 */
using System.Windows;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    /// <summary>
    /// Interaktionslogik für FlushingProtocolControl.xaml
    /// </summary>
    public partial class FlushingProtocolControl : SimulationControl
    {
        /// <summary>
        /// New Ctor
        /// </summary>
        public FlushingProtocolControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// <see cref="Flowpath"/> Selected Property
        /// </summary>
        public static readonly DependencyProperty SelectedFlowpathProperty =
            DependencyProperty.Register("SelectedFlowpath", typeof(Flowpath), typeof(FlushingProtocolControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectedFlowpathCallback));

        /// <summary>
        /// <see cref="FlushingProtocolControl"/> SelectedForceFlowBase Property
        /// </summary>
        public static readonly DependencyProperty SelectedForceFlowBaseProperty =
            DependencyProperty.Register("SelectedFlushingSystem", typeof(FlushingSystem), typeof(FlushingProtocolControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectForceFlowBaseCallback));

        /// <summary>
        /// Current <see cref="Flowpath"/>
        /// </summary>
        public Flowpath SelectedFlowpath
        {
            get
            {
                return (Flowpath)GetValue(SelectedFlowpathProperty);
            }
            set
            {
                SetValue(SelectedFlowpathProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the selected flush protocol system.
        /// </summary>
        public FlushingSystem SelectedFlushingSystem
        {
            get
            {
                return (FlushingSystem)GetValue(SelectedForceFlowBaseProperty);
            }
            set
            {
                SetValue(SelectedForceFlowBaseProperty, value);
            }
        }

        private static void SelectedFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as FlushingProtocolControl;
            if (ctrl != null)
            {
                // The new flowpath is passed even when it is null, in which case the View's
                // selection is left unchanged by SelectFlowpathObject.
                ctrl.View.SelectFlowpathObject(e.NewValue as Flowpath);
                ctrl.View.Refresh();

                var path = e.NewValue as Flowpath;
                // The simulation core is only replaced for a non-null flowpath; SetControl still
                // runs when the value is cleared.
                if (path != null) 
                    ctrl.SetSimulationCore(path.SimulationCore);

                ctrl.SetControl(ctrl.View);
            }
        }

        private static void SelectForceFlowBaseCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as FlushingProtocolControl;
            if (ctrl != null)
            {
                // Assigning the system rebinds the View's list and event subscription before the
                // refresh repaints it.
                ctrl.View.FlushingSystem = e.NewValue as FlushingSystem;
                ctrl.View.Refresh();

                var flushingSystem = e.NewValue as FlushingSystem;
                if (flushingSystem != null) ctrl.SetSimulationCore(flushingSystem.SimulationCore);
                ctrl.SetControl(ctrl.View);
            }
        }
    }
}

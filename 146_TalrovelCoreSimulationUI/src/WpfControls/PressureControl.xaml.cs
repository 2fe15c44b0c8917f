/*
 * Shows pressures along a flow path. Choosing a new path hands it to the view, redraws the view,
 * and passes the path's simulation core and the view on to the base control.
 */
using Talrovel.Core.Simulation.Network;
using System.Windows;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class PressureControl : SimulationControl
    {
        /// <summary>
        /// The registered name must stay equal to the CLR property name for bindings to reach it.
        /// </summary>
        public static readonly DependencyProperty SelectedFlowpathProperty = DependencyProperty.Register("SelectedFlowpath",
            typeof(Flowpath),
            typeof(PressureControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectFlowpathCallback));

        public PressureControl()
        {
            InitializeComponent();
        }

        public Flowpath SelectedFlowpath
        {
            get { return (Flowpath)GetValue(SelectedFlowpathProperty); }
            set { SetValue(SelectedFlowpathProperty, value); }
        }

        private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as PressureControl;
            if (control != null)
            {
                // The path is set before Refresh so that the redraw uses it. A null path also
                // passes a null core on.
                control.View.Flowpath = e.NewValue as Flowpath;
                control.View.Refresh();
                control.SetSimulationCore((e.NewValue as Flowpath)?.SimulationCore);
                control.SetControl(control.View);
            }
        }
    }
}

/*
 * Keeps a hosted View and three WPF dependency properties in sync in both directions. When the
 * View raises SelectObject, its selected object is copied into SelectedObject. If that object's
 * exact type is Flowpath or FlushingSystem, it is also copied into the matching typed property.
 * Changing any of the properties in turn pushes the value into the View through a static callback.
 * A double-click on a selected Flowpath opens a modal DcsFlowsplitterDetailView for it.
 */
using System.Windows;
using System.Windows.Input;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.UI.Dialoge;
using Talrovel.Core.Simulation.UI.Views;
using Talrovel.Core.Simulation.Symbols;


namespace Talrovel.Core.Simulation.UI.WpfControls
{
    /// <summary>
    /// Interaktionslogik für FlushingViewControl.xaml
    /// </summary>
    public partial class FlushingViewControl : SimulationControl
    {


        /// <summary>
        /// Neuer Ctor
        /// </summary>
        public FlushingViewControl()
        {
            InitializeComponent();
            // Subscribing here makes every selection made inside the View update the dependency
            // properties, and through them any two-way bindings.
            View.SelectObject += View_SelectObject;
        }

        private void View_SelectObject(object sender, SelectObjectEventArgs e)
        {
            SelectedObject = View.SelectedObject;
            // A null selection clears SelectedObject only; SelectedFlowpath and
            // SelectedFlushingSystem keep their previous values.
            if (SelectedObject == null) return ;
            // GetType equality matches only the exact type, so an instance of a class derived from
            // Flowpath or FlushingSystem sets neither typed property.
            if (SelectedObject.GetType() == typeof(Flowpath))
                SelectedFlowpath = (Flowpath)SelectedObject;
            if (SelectedObject.GetType() == typeof(FlushingSystem))
                SelectedFlushingSystem = (FlushingSystem)SelectedObject;
        }

        #region Dependecy Properties
        /// <summary>
        /// <see cref="FlushingViewControl"/> SelectedObject Property
        /// </summary>
        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(SimulationObject), typeof(FlushingViewControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectObjectCallback));

        /// <summary>
        /// <see cref="FlushingViewControl"/> SelectedFlushingSystem Property
        /// </summary>
        public static readonly DependencyProperty SelectedForceFlowBaseProperty =
            DependencyProperty.Register("SelectedFlushingSystem", typeof(FlushingSystem), typeof(FlushingViewControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectForceFlowBaseCallback));

        /// <summary>
        /// <see cref="FlushingViewControl"/> SelectedFlowpath Property
        /// </summary>
        public static readonly DependencyProperty SelectedFlowpathProperty =
            DependencyProperty.Register("SelectedFlowpath", typeof(Flowpath), typeof(FlushingViewControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectFlowpathCallback));

        #endregion

        #region SelectedObject

        /// <summary>
        /// Ausgewähltes Objekt
        /// </summary>
        public SimulationObject SelectedObject
        {
            get
            {
                return (SimulationObject)GetValue(SelectedObjectProperty);
            }
            set
            {
                SetValue(SelectedObjectProperty, value);
            }
        }

        private static void SelectObjectCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as FlushingViewControl;
            if (ctrl != null)
            {
                // Setting SelectedObject from the View handler also comes back here, so the View
                // receives the same object again and is then refreshed.
                ctrl.View.SelectedObject = e.NewValue as SimulationObject;
                ctrl.View.Refresh();
            }
        }
        #endregion

        #region SelectedForceFlowBase

        /// <summary>
        /// Geting or sets the selected flsuhing system.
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

        private static void SelectForceFlowBaseCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as FlushingViewControl;
            if (ctrl != null)
            {
                // Unlike the SelectedObject callback, no Refresh follows this assignment.
                ctrl.View.FlushingSystem = e.NewValue as FlushingSystem;
            }
        }
        #endregion

        #region SelectedFlowpath

        /// <summary>
        /// Aktuell <see cref="Flowpath"/>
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

        private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as FlushingViewControl;
            if (ctrl != null)
            {
                // The flowpath, or null, is forwarded unchanged to the View.
                ctrl.View.SelectedFlowpath = e.NewValue as Flowpath;
            }
        }
        #endregion

        private void View_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (View.SelectedObject == null)
                return;

            // The check is on the View's selection, but the dialog receives SelectedFlowpath,
            // which View_SelectObject sets from that same selection.
            if (View.SelectedObject.GetType()==typeof(Flowpath))
            {
                var frm = new DcsFlowsplitterDetailView(SelectedFlowpath);
                // ShowDialog blocks until the detail window is closed.
                frm.ShowDialog();
            }
        }
    }
}

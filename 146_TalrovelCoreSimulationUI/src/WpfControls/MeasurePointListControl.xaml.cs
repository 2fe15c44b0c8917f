/*
 * Shows the simulation's measure points in a sortable grid that a combo box filters by sensor
 * type, and keeps the grid selection in step with a bindable selected point. Setting the
 * simulation root rebuilds the filter choices and selects the first one. The grid takes its items
 * from the chosen filter's list. Picking a row writes the selected point property, and setting
 * that property from outside moves the grid selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Symbols.MeasurePoints;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Linq;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class MeasurePointListControl : SimulationControl
    {
        /// <summary>
        /// Binds two-way by default, so a binding to this property receives the row the user picks.
        /// </summary>
        public static readonly DependencyProperty SelectedMeasurePointProperty = DependencyProperty.Register(nameof(SelectedMeasurePoint),
            typeof(MeasurePoint),
            typeof(MeasurePointListControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                SelectMeasurePointCallback));

        public static readonly DependencyProperty SimulationRootProperty = DependencyProperty.Register(nameof(SimulationRoot),
            typeof(SimulationRootObject),
            typeof(MeasurePointListControl),
            new FrameworkPropertyMetadata(SelectSimulationRootObjectCallback));

        public MeasurePointListControl()
        {
            InitializeComponent();

            MeasurePointList.SetErgebnisStyle();
            MeasurePointList.CanUserSortColumns = true;
        }

        public MeasurePoint SelectedMeasurePoint
        {
            get { return (MeasurePoint)GetValue(SelectedMeasurePointProperty); }
            set { SetValue(SelectedMeasurePointProperty, value); }
        }

        public SimulationRootObject SimulationRoot
        {
            get { return (SimulationRootObject)GetValue(SimulationRootProperty); }
            set { SetValue(SimulationRootProperty, value); }
        }

        /// <summary>
        /// Moving the grid selection raises its SelectionChanged handler, which writes back the
        /// same value, so this callback does not run a second time.
        /// </summary>
        private static void SelectMeasurePointCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as MeasurePointListControl;
            if (control != null)
            {
                control.MeasurePointList.SelectedItem = e.NewValue;
            }
        }

        private static void SelectSimulationRootObjectCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as MeasurePointListControl;
            if (control != null)
            {
                // This is null when the new root is null, and then the filter box keeps its
                // previous choices. Otherwise it flattens every section's points into one lazy
                // sequence, which each ToArray below enumerates again.
                var measurePointList = (e.NewValue as SimulationRootObject)?.Sections.SelectMany(sec => sec.MeasurePoints);
                if (measurePointList != null)
                {
                    var allMeasurePoints = measurePointList.OfType<MeasurePoint>().ToArray();
                    // OfType also matches derived types and skips nulls. With 5 temperature and 3
                    // volume flow points and no other kinds, the labels read "Alle (8)",
                    // "Temperatur Sensor (5)" and "Volumenstrom Sensor (3)".
                    var temperatureMeasurePoints = measurePointList.OfType<TemperatureMeasurePoint>().ToArray();
                    var volumeFlowMeasurePoints = measurePointList.OfType<VolumeFlowMeasurePoint>().ToArray();

                    var filterItemsSource = new[]
                    {
                        new FilterItem($"Alle ({allMeasurePoints.Length})", allMeasurePoints),
                        new FilterItem($"Temperatur Sensor ({temperatureMeasurePoints.Length})", temperatureMeasurePoints),
                        new FilterItem($"Volumenstrom Sensor ({volumeFlowMeasurePoints.Length})", volumeFlowMeasurePoints)
                    };
                    control.FilterBox.ItemsSource = filterItemsSource;
                    // Starts on the unfiltered entry, so the grid shows every point after each new
                    // root.
                    control.FilterBox.SelectedItem = filterItemsSource.First();
                }
            }
        }

        private void MeasurePointList_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            SelectedMeasurePoint = MeasurePointList.SelectedItem as MeasurePoint;
        }

        /// <summary>
        /// Pairs a combo box label with the points the grid shows when that label is picked. The
        /// XAML reads DisplayName and MeasurePoints by name.
        /// </summary>
        private class FilterItem
        {
            public FilterItem(string displayName, IEnumerable<MeasurePoint> measurePoints)
            {
                DisplayName = displayName;
                MeasurePoints = measurePoints;
            }

            public string DisplayName { get; }

            public IEnumerable<MeasurePoint> MeasurePoints { get; }
        }
    }
}

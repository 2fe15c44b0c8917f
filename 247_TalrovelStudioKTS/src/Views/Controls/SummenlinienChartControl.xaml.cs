/*
 * Stacks a cumulative power chart above a consumption chart, with a grid splitter between them.
 * Two dependency properties, both true by default, let a host turn off chart behaviours or hide
 * the splitter. Their callbacks act only when the value becomes false and never restore anything.
 * The SizeChanged handlers hide one chart whenever the other fills more than 90 % of the shared
 * grid's height, so dragging the splitter to an extreme leaves a single chart visible.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Studio.KTS.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für SummenlinienChartControl.xaml
    /// </summary>
    public partial class SummenlinienChartControl
    {
        public static readonly DependencyProperty EnableBehavioursProperty =
        DependencyProperty.Register("EnableBehaviours", typeof(bool), typeof(SummenlinienChartControl),
            new UIPropertyMetadata(true, EnableBehaviourChanged));

        public static readonly DependencyProperty ShowGridSplitterProperty =
       DependencyProperty.Register("ShowGridSplitter", typeof(bool), typeof(SummenlinienChartControl),
           new UIPropertyMetadata(true, ShowGridSplitterChanged));

        public bool EnableBehaviours
        {
            get => (bool)GetValue(EnableBehavioursProperty);
            set => SetValue(EnableBehavioursProperty, value);
        }

        public bool ShowGridSplitter
        {
            get => (bool)GetValue(ShowGridSplitterProperty);
            set => SetValue(ShowGridSplitterProperty, value);
        }

        public static void EnableBehaviourChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var newState = (bool)e.NewValue;
            if(!newState)
            {
                var control = sender as SummenlinienChartControl;
                control.Summenlinie.Behaviors.Clear();
                control.VerbrauchsChart.Behaviors.Clear();
            }
        }

        private static void ShowGridSplitterChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var newState = (bool)e.NewValue;
            if (!newState)
            {
                var control = sender as SummenlinienChartControl;

                control.Splitter.Visibility = Visibility.Collapsed;
            }
        }

        public SummenlinienChartControl()
        {
            InitializeComponent();
        }

        private void Summenlinie_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var parent = Summenlinie.Parent as Grid;
            // For example, a 540-pixel grid with Summenlinie at 500 gives 0.93 > 0.9, so
            // VerbrauchsChart is hidden; at 480 the ratio is 0.89 and it stays visible.
            VerbrauchsChart.Visibility =
                Summenlinie.ActualHeight / parent.ActualHeight > 0.9 ? Visibility.Hidden : Visibility.Visible;
        }

        private void VerbrauchsChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var parent = Summenlinie.Parent as Grid;
            // VerbrauchsChartPrint is also wired to this handler, but the ratio always uses
            // VerbrauchsChart's height, whichever chart raised the event.
            Summenlinie.Visibility =
                VerbrauchsChart.ActualHeight / parent.ActualHeight > 0.9 ? Visibility.Hidden : Visibility.Visible;
            // The header labels above the cumulative chart follow its visibility.
            TopPanel.Visibility = Summenlinie.Visibility;
        }
    }
}

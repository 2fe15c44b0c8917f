/*
 * Shows a sequence of Section objects in a Telerik grid by wrapping each one in a
 * SectionViewModel, and keeps the grid's selection and the SelectedSection property in step in
 * both directions. Setting Sections rebuilds the wrapper collection the grid is bound to. Setting
 * SelectedSection selects the wrapper with the same Id. A selection made in the grid writes the
 * wrapped Section back and scrolls its row into view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.Simulation.Network;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Simulation.UI.WpfControls
{
    public partial class SectionControl : SimulationControl
    {
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(IEnumerable<Section>), typeof(SectionControl),
            new FrameworkPropertyMetadata(null, SectionsCallback));
        public static readonly DependencyProperty SelectedSectionProperty = DependencyProperty.Register(nameof(SelectedSection), typeof(Section), typeof(SectionControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectSectionCallback));
        /// <summary>
        /// The grid's only item source; it is refilled in place, never replaced.
        /// </summary>
        private ObservableCollection<SectionViewModel> SectionViewModels { get; } = new ObservableCollection<SectionViewModel>();

        public SectionControl()
        {
            InitializeComponent();

            SectionGridView.SetErgebnisStyle();
            SectionGridView.ItemsSource = SectionViewModels;
            SectionGridView.SelectionChanged += SectionGridView_OnSelectionChanged;
        }

        public IEnumerable<Section> Sections
        {
            get => (IEnumerable<Section>) GetValue(SectionsProperty);
            set => SetValue(SectionsProperty, value);
        }

        public Section SelectedSection
        {
            get => (Section) GetValue(SelectedSectionProperty);
            set => SetValue(SelectedSectionProperty, value);
        }

        private static void SectionsCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as SectionControl is not { } sectionControl)
                return;

            sectionControl.SectionGridView.SelectionChanged -= sectionControl.SectionGridView_OnSelectionChanged;
            sectionControl.SectionViewModels.Clear();

            if (e.NewValue == null)
            {
                sectionControl.SectionGridView.SelectionChanged += sectionControl.SectionGridView_OnSelectionChanged;
                return;
            }

            // The wrappers are created lazily, during the loop below, while the handler is
            // detached.
            var viewModels = ((IEnumerable<Section>)e.NewValue).Select(s => new SectionViewModel(s));
            // Detached so that selection changes the grid raises while rows are added are not
            // written back into SelectedSection.
            sectionControl.SectionGridView.SelectionChanged -= sectionControl.SectionGridView_OnSelectionChanged;

            foreach (var viewModel in viewModels)
                sectionControl.SectionViewModels.Add(viewModel);

            sectionControl.SectionGridView.SelectionChanged += sectionControl.SectionGridView_OnSelectionChanged;
        }
        
        private static void SelectSectionCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as SectionControl is not { } sectionControl)
                return;

            if (e.NewValue == null)
            {
                sectionControl.SectionGridView.SelectedItem = null;
                return;
            }

            var s = e.NewValue as Section;
            // Matches by Id, because the grid holds wrappers rather than the Section objects
            // themselves.
            var svm = sectionControl.SectionViewModels?.SingleOrDefault(svm => svm.Id == s?.Id);

            // When the change came from the grid, the wrapper is already selected, so this check
            // stops the change from going round again.
            if (sectionControl.SectionGridView.SelectedItem != svm)
            {
                sectionControl.SectionGridView.SelectedItems.Clear();
                sectionControl.SectionGridView.SelectedItems.Add(svm);
            }
        }

        private void SectionGridView_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
		{
            // SelectedSection binds two-way by default, so this also updates the bound source.
            SelectedSection = (SectionGridView.SelectedItem as SectionViewModel)?.Section;

            if (SelectedSection is not { } s)
                return;

            if (sender is not RadGridView rgv)
                return;

            rgv.ScrollIntoView(rgv.SelectedItem);
		}
    }
}

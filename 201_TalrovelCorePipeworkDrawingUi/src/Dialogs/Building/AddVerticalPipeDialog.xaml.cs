/*
 * Code-behind for the dialog that picks the two end heights of a vertical pipe. It binds to an
 * AddVerticalPipeViewModel and turns the selected floor index and height-offset index of each end
 * into an absolute height, Z1 or Z2: the floor's finished floor level plus an offset given in
 * centimetres. Floor and Level are the immutable inputs the view model is filled with before the
 * dialog is shown. On load, the four list boxes scroll their preselected entries into view.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
    /// <summary>
    /// Interaction logic for AddVerticalPipeDialog.xaml
    /// </summary>
    public partial class AddVerticalPipeDialog : TalrovelDialog
    {

        /// <summary>
        /// Called only by the public constructor, so an instance built there always gets a view
        /// model as DataContext.
        /// </summary>
        private AddVerticalPipeDialog()
        {
            InitializeComponent();
        }

        public AddVerticalPipeDialog(AddVerticalPipeViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Casts DataContext and is null when no view model is set, which Z1 and Z2 check before
        /// indexing.
        /// </summary>
        public AddVerticalPipeViewModel ViewModel => (AddVerticalPipeViewModel) DataContext;
        public double Z1
        {
            get {
                if (ViewModel == null) { return 0; }
                return GetZValue(ViewModel.SelectedFloorIndex1, ViewModel.SelectedZIndex1);
            }
        }

        /// <summary>
        /// Converts the offset from centimetres with the factor 0.01 and adds it to the floor
        /// level, so a floor at 3.0 with an offset of 120 cm gives 3.0 + 1.2 = 4.2. Both indices
        /// must be valid for Floors and ZValuesInCm.
        /// </summary>
        private double GetZValue(int floorIndex, int selectedZIndex)
        {
            double floorHeight = GetFloorHeight(floorIndex);
            double addon = ViewModel.ZValuesInCm[selectedZIndex] * 0.01;
            
            return floorHeight + addon;
        }

        private double GetFloorHeight(int floorIndex)
        {
            return ViewModel.Floors[floorIndex].FinishedFloorLevel;
        }

        public double Z2
        {
            get {
                // Without a view model, Z2 falls back to 1 and Z1 to 0, so the fallback pair still
                // spans a height of 1.
                if (ViewModel == null) { return 1; }
                return GetZValue(ViewModel.SelectedFloorIndex2, ViewModel.SelectedZIndex2);
            }
        }

        private void AddVerticalPipeDialog_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The selections are set in the view model before the window loads, and scrolling here
            // makes them visible in long lists.
            EbenenListBox1.ScrollIntoView(EbenenListBox1.SelectedItem);
            EbenenListBox2.ScrollIntoView(EbenenListBox2.SelectedItem);
            HöhenlagenListBox1.ScrollIntoView(HöhenlagenListBox1.SelectedItem);
            HöhenlagenListBox2.ScrollIntoView(HöhenlagenListBox2.SelectedItem);
        }
    }

    public class Floor
    {
        /// <summary>
        /// The parameter order differs from the assignment order: height comes third, before
        /// finishedFloorLevel.
        /// </summary>
        public Floor(int number, string description, double height, double finishedFloorLevel, double floorConstructionThickness, double deltaX, double deltaY)
        {
            Number = number;
            Description = description;
            FinishedFloorLevel = finishedFloorLevel;
            FloorConstructionThickness = floorConstructionThickness;
            DeltaX = deltaX;
            DeltaY = deltaY;
            Height = height;
        }

        public int Number { get; }
        public string Description { get; }
        public double FinishedFloorLevel { get;}
        public double FloorConstructionThickness { get; }
        public double Height { get; }
        public double DeltaX { get; }

        public double DeltaY { get; }
    }

    public class Level
    {
        public Level(double heightInCm)
        {
            HeightInCm = heightInCm;
        }

        /// <summary>
        /// This is an offset in centimetres relative to a floor's finished floor level, as combined
        /// in GetZValue.
        /// </summary>
        public double HeightInCm { get; }
    }
}

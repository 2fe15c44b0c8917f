/*
 * WPF user control hosting a VectorDraw scrollable control that shows the view model's document.
 * On load or DataContext change it attaches that document and subscribes to grip selection. Each
 * grip selection becomes a list of handle strings passed to the view model, with Shift alone
 * meaning deselection, and the grips are then cleared. IsLocked toggles the scroll bars and
 * whether key-down handlers that mark every key as handled are attached.
 */
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.PelneFen.Views
{
    /// <summary>
    /// Interaction logic for CadSelectionControl.xaml
    /// </summary>
    public partial class CadSelectionControl : UserControl
    {
        /// <summary>
        /// Starts false, so the key handlers are attached only after IsLocked goes true and then
        /// false.
        /// </summary>
        bool _lock;
        private bool _registeredEvents;

        public CadSelectionControl()
        {
            InitializeComponent();
            DataContextChanged += CadSelectionControl_DataContextChanged;
            this._cadSelectionControl.SetShowLayoutTab(false);
        }

        /// <summary>
        /// Disconnects first so grip selection is never subscribed twice.
        /// </summary>
        private void CadSelectionControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Disconnect();
            Connect();
        }

        /// <summary>
        /// Acts only when the value changes; removing a handler that was never added does nothing.
        /// </summary>
        public bool IsLocked
        {
            get => _lock;
            set
            {
                if (_lock != value)
                {
                    _lock = value;
                    if (_lock)
                    {
                        ScrollControl.SetShowHscroll(false);
                        ScrollControl.SetShowVscroll(false);
                        BaseControl.KeyDown -= BaseControl_KeyDown;
                        BaseControl.vdKeyDown -= BaseControl_vdKeyDown;
                    }
                    else
                    {
                        ScrollControl.SetShowHscroll(true);
                        ScrollControl.SetShowVscroll(true);
                        BaseControl.KeyDown += BaseControl_KeyDown;
                        BaseControl.vdKeyDown += BaseControl_vdKeyDown;
                    }
                }
            }
        }

        /// <summary>
        /// Marks every key as handled while attached.
        /// </summary>
        private void BaseControl_vdKeyDown(System.Windows.Forms.KeyEventArgs e, ref bool cancel)
        {
            e.Handled = true;
        }

        private void BaseControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
        }

        public VectorDrawBaseControl BaseControl => ScrollControl.BaseControl;
        /// <summary>
        /// Null when the host's child is not a vdScrollableControl, and then BaseControl throws.
        /// </summary>
        private vdScrollableControl.vdScrollableControl ScrollControl => GenericCadControlHost.Child as vdScrollableControl.vdScrollableControl;
        public CadSelectionControlViewModel SelectionControlViewModel => DataContext as CadSelectionControlViewModel;

        private void GenericCadControlHost_Loaded(object sender, RoutedEventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Passes a null document when DataContext is not a CadSelectionControlViewModel, and
        /// copies the view model's lock state on every connect.
        /// </summary>
        private void Connect()
        {
            BaseControl.SetActiveDocument(SelectionControlViewModel?.VdDocument);
            RegisterEvents();

            SelectionControlViewModel?.VdDocument.Redraw(true);
            if (SelectionControlViewModel != null)
                IsLocked = SelectionControlViewModel.IsLocked;
        }

        private void GenericCadControlHost_Unloaded(object sender, RoutedEventArgs e)
        {
            Disconnect();
        }

        private void Disconnect()
        {
            UnRegisterEvents();
        }

        /// <summary>
        /// The guard keeps the handler attached at most once when both Loaded and
        /// DataContextChanged call Connect.
        /// </summary>
        private void RegisterEvents()
        {
            if (!_registeredEvents)
                BaseControl.GripSelectionModified += BaseControl_GripSelectionModified;

            _registeredEvents = true;
        }

        private void UnRegisterEvents()
        {
            if (_registeredEvents)
                BaseControl.GripSelectionModified -= BaseControl_GripSelectionModified;

            _registeredEvents = false;
        }



        /// <summary>
        /// Hides grips on the picked figures and passes their handles on, then clears the grip
        /// selection. The deselection flag is true only when Shift is the sole modifier held, so
        /// Shift with Ctrl counts as a plain selection.
        /// </summary>
        private void BaseControl_GripSelectionModified(object sender, vdLayout layout, vdSelection gripSelection)
        {
            var figures = gripSelection.OfType<vdFigure>().ToList();

            foreach (var figure in figures)
                figure.ShowGrips = false;

            var selection = figures.Select(figure => figure.Handle.ToStringValue()).ToList();
            var isMultiselect = Keyboard.Modifiers == ModifierKeys.Shift;
            SelectionControlViewModel.OnCadControlSelectionChanged(selection, isMultiselect);
            ClearSelection();
        }

        /// <summary>
        /// Switches auto-grip off and straight back on, leaving it enabled.
        /// </summary>
        private void ClearSelection()
        {
            SelectionControlViewModel.VdDocument.EnableAutoGripOn = false;
            SelectionControlViewModel.VdDocument.EnableAutoGripOn = true;
        }
    }
}

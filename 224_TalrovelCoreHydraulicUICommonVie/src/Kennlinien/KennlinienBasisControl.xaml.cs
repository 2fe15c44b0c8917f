/*
 * Shows characteristic curves for the current selection in one of two forms: a KennlinienParameter
 * carrying curve data, texts and images, or, when no such parameter can be built, a
 * KennlinienViewModel. A change of KennlinienDependencies or SelectionContainer only marks the
 * control dirty through LazyRefresh, and the rebuild runs in ApplySnapshot, which calls
 * UpdateIfVisible. That method reads the selection's first component, operating case, section and
 * flow path, writes the backing fields directly and then raises one change notification with an
 * empty name. Bindings therefore re-read every property, including the derived texts, images and
 * visibilities.
 */
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.CharacteristicCurves.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien
{
	/// <summary>
	/// Interaktionslogik für KennlinienBasisControl.xaml
    /// </summary>
    public partial class KennlinienBasisControl : UserControl, INotifyPropertyChanged, ILazyRefreshHost
    {
        /// <summary>
        /// Backing fields. UpdateIfVisible writes them directly, bypassing the setters and their
        /// equality checks.
        /// </summary>
        private KennlinienViewModel _kennlinienViewModel;
        private KennlinienParameter _kennlinienParameter;
        private IEnumerable<CurveParameters> _curveParameters;

        public KennlinienBasisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to KennlinienParameterFactory whenever the parameter is built.
        /// KennlinienBitmapFactory sets it to true before it builds anything.
        /// </summary>
        public bool ForReport { get; set; }

        public KennlinienViewModel KennlinienViewModel
        {
            get => _kennlinienViewModel;
            set
            {
                // Assigning the same view model again returns here and raises no notification.
                if (Equals(value, _kennlinienViewModel))
                {
                    return;
                }

                _kennlinienViewModel = value;
                // An empty property name tells WPF bindings that all properties changed. This is
                // needed because HintLabelVisibility and KennlinienViewModelVisibility are derived
                // from this value.
                OnPropertyChanged(string.Empty);
            }
        }

        public KennlinienParameter KennlinienParameter
        {
            get => _kennlinienParameter;
            set
            {
                if (Equals(value, _kennlinienParameter))
                {
                    return;
                }

                _kennlinienParameter = value;
                // CurveParameters is kept in step with the new parameter, and assigning null
                // clears it as well.
                _curveParameters = _kennlinienParameter?.CurveParameters;
                OnPropertyChanged(string.Empty);
            }
        }

        public IEnumerable<CurveParameters> CurveParameters
        {
            get => _curveParameters;
            set
            {
                if (Equals(value, _curveParameters))
                {
                    return;
                }

                _curveParameters = value;
                // Only this one property is announced, because none of the derived properties read
                // it.
                OnPropertyChanged();
            }
        }


        public static readonly DependencyProperty KennlinienDependenciesProperty = DependencyProperty.Register(
            "KennlinienDependencies", typeof(IKennlinienDependencies), typeof(KennlinienBasisControl), new PropertyMetadata(default(IKennlinienDependencies), OnKennlinienDependenciesChanged));

        /// <summary>
        /// Any change of the dependencies schedules a rebuild of the chart.
        /// </summary>
        private static void OnKennlinienDependenciesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var kennlinienBasisControl = (KennlinienBasisControl)d;
            kennlinienBasisControl.Update();
        }


        public IKennlinienDependencies KennlinienDependencies
        {
            get => (IKennlinienDependencies)GetValue(KennlinienDependenciesProperty);
            set => SetValue(KennlinienDependenciesProperty, value);
        }

        /// <summary>
        /// This property has no change callback, so assigning a new getter alone does not rebuild
        /// anything. It is only read when the next rebuild creates a view model.
        /// </summary>
        public static readonly DependencyProperty UngünstigsterFließwegGetterProperty = DependencyProperty.Register(
            "UngünstigsterFließwegGetter", typeof(UngünstigsterFließwegGetter), typeof(KennlinienBasisControl), new PropertyMetadata(default(UngünstigsterFließwegGetter)));


        public UngünstigsterFließwegGetter UngünstigsterFließwegGetter
        {
            get => (UngünstigsterFließwegGetter)GetValue(UngünstigsterFließwegGetterProperty);
            set => SetValue(UngünstigsterFließwegGetterProperty, value);
        }

        public static readonly DependencyProperty SelectionContainerProperty = DependencyProperty.Register(
            "SelectionContainer", typeof(SelectionContainer), typeof(KennlinienBasisControl), new PropertyMetadata(default(SelectionContainer), OnSelectionsChanged));

        /// <summary>
        /// Selecting something else schedules a rebuild in the same way as a change of
        /// dependencies.
        /// </summary>
        private static void OnSelectionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var kennlinienBasisControl = (KennlinienBasisControl)d;
            kennlinienBasisControl.Update();
        }

        public SelectionContainer SelectionContainer
        {
            get => (SelectionContainer)GetValue(SelectionContainerProperty);
            set => SetValue(SelectionContainerProperty, value);
        }

        /// <summary>
        /// Like UngünstigsterFließwegGetter, this property has no change callback and is only read
        /// during a later rebuild.
        /// </summary>
        public static readonly DependencyProperty PwcStrömungsteilerAnalyseResultGetterProperty = DependencyProperty.Register(
            "PwcStrömungsteilerAnalyseResultGetter", typeof(PwcStrömungsteilerAnalyseResultGetter), typeof(KennlinienBasisControl), new PropertyMetadata(default(PwcStrömungsteilerAnalyseResultGetter)));


        public PwcStrömungsteilerAnalyseResultGetter PwcStrömungsteilerAnalyseResultGetter
        {
            get => (PwcStrömungsteilerAnalyseResultGetter)GetValue(PwcStrömungsteilerAnalyseResultGetterProperty);
            set => SetValue(PwcStrömungsteilerAnalyseResultGetterProperty, value);
        }

        /// <summary>
        /// This is null whenever no KennlinienParameter is set, including while a view model is
        /// shown instead.
        /// </summary>
        public string KurzText1
        {
            get { return KennlinienParameter?.KurzText1; }
        }

        public string KurzText2
        {
            get { return KennlinienParameter?.KurzText2; }
        }

        public BitmapImage ProductImage
        {
            get { return KennlinienParameter?.ProductImage; }
        }

        public BitmapImage ManufacturerLogo
        {
            get { return KennlinienParameter?.ManufacturerLogo; }
        }

        public Visibility HintLabelVisibility
        {
            get
            {
                // The hint is visible only when neither form of chart exists, for example when the
                // selected section has no pipe.
                if (KennlinienViewModel != null || 
                    KennlinienParameter != null)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility KennlinienViewModelVisibility
        {
            get
            {
                if (KennlinienViewModel == null)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility CurveVisibility
        {
            get
            {
                if (KennlinienParameter == null)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Only marks this host dirty with LazyRefresh. The chart itself is rebuilt in
        /// ApplySnapshot, not here.
        /// </summary>
        private void Update()
        {
            LazyRefresh.MarkDirty(this);
        }

        private void UpdateIfVisible()
        {
            // Without a pipe on the selected section nothing is built. Example: a section with a
            // Rohr first gets a parameter; if the factory returns null for it, the next step
            // creates a view model instead, so at most one of the two is ever non-null.
            _kennlinienParameter = SelectionContainer?.Teilstrecke?.Rohr == null ? null : CreateKennlinienParameter();
            _curveParameters = _kennlinienParameter?.CurveParameters;
            // This is a nested conditional. A view model is created only when no parameter exists
            // and the section has a pipe; in every other case the field becomes null.
            _kennlinienViewModel = _kennlinienParameter == null ?  SelectionContainer?.Teilstrecke?.Rohr == null ? null : CreateKennlinienViewModel() : null;

            // The fields were set without their setters, so this single notification for all
            // properties refreshes every binding.
            OnPropertyChanged(string.Empty);
        }

        private KennlinienViewModel CreateKennlinienViewModel()
        {
            // Only the first selected component is used, and an empty or missing list passes null.
            // Casting the flow path with "as" passes null for any other type. The trailing true
            // sits in the position that KennlinienBitmapFactory fills with showDashboardButton.
            return KennlinienViewModelFactory.Create(
                KennlinienDependencies,
                SelectionContainer?.Bauteile?.FirstOrDefault(),
                SelectionContainer?.BetriebsFall,
                SelectionContainer?.Teilstrecke,
                SelectionContainer?.Fließweg as Fließwege.IFließweg,
                UngünstigsterFließwegGetter,
                PwcStrömungsteilerAnalyseResultGetter,
                true);
        }

        private KennlinienParameter CreateKennlinienParameter()
        {
            // Uses the same selection values as the view model path, but without the two getters
            // and with ForReport added.
            return KennlinienParameterFactory.CreateKennlinienParameter(
                KennlinienDependencies,
                SelectionContainer?.Bauteile?.FirstOrDefault(),
                SelectionContainer?.BetriebsFall,
                SelectionContainer?.Teilstrecke,
                SelectionContainer?.Fließweg as Fließwege.IFließweg,
                ForReport);
        }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region ILazyRefreshHost

        /// <summary>
        /// No background computation takes place: this returns null, and ApplySnapshot ignores its
        /// argument and rebuilds on the thread that calls it.
        /// </summary>
        object ILazyRefreshHost.ComputeSnapshot(CancellationToken token) => null;

        void ILazyRefreshHost.ApplySnapshot(object snapshot)
        {
            UpdateIfVisible();
        }

        #endregion
    }
}

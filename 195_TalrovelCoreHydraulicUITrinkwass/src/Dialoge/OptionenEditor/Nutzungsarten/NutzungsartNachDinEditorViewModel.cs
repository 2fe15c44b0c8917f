/*
 * Dialog view model for editing a usage type whose curve is defined by three constants A, B and C.
 * Each constant has a fixed range, slider step sizes derived from that range, and a range check in
 * the indexer. Setting a constant, picking another standard type as template, or resetting to it
 * all pass through OnNutzungsartFormelGeändert, which redraws the chart from a temporary view
 * model only while _isUpdateEnabled is set. The constructor keeps that flag false until the
 * template and any edited constants are in place, then draws once. Ok refuses a curve whose
 * computed peak flow at 0.1 l/s is negative.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    public class NutzungsartNachDinEditorViewModel : NutzungsartEditorViewModel
    {
        /// <summary>
        /// Divisor for both tick spacing and small steps; e.g. A gives (3.2 − 0.2) / 10 = 0.3 per
        /// tick and 0.03 per small step.
        /// </summary>
        private const int TickAnzahlXAchse = 10;
        private const double MinimumA = 0.2;
        private const double MaximumA = 3.2;
        private const double MinimumB = 0d;
        private const double MaximumB = 1.0;
        private const double MinimumC = 0d;
        private const double MaximumC = 4d;

        /// <summary>
        /// Guards chart redraws; false by default, so the constant setters and template copy in the
        /// constructor do not draw until construction ends.
        /// </summary>
        private bool _isUpdateEnabled;
        private double _konstanteA;
        private double _konstanteB;
        private double _konstanteC;
        private NutzungsartNachDinViewModel _selektierteNutzungsartNachDinViewModel;

        /// <summary>
        /// Setting the template immediately overwrites A, B and C with its values, discarding any
        /// edits.
        /// </summary>
        public NutzungsartNachDinViewModel AbgeleitetVonStandardNutzungsartNachDinViewModel
        {
            get => _selektierteNutzungsartNachDinViewModel;
            set
            {
                _selektierteNutzungsartNachDinViewModel = value;
                OnPropertyChanged(nameof(AbgeleitetVonStandardNutzungsartNachDinViewModel));
                OnSelectionChangedStandardNutzungsart();
            }
        }

        /// <summary>
        /// Loads the embedded image anew on every read.
        /// </summary>
        public BitmapImage Image => ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/NutzungsartNachDinEditorViewModel.png");

        /// <summary>
        /// Validation indexer: returns a formatted range message for an out-of-range constant and
        /// falls back to the base for every other column.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (columnName == nameof(KonstanteA))
                    if (KonstanteA < KonstanteAMinimum || KonstanteA > KonstanteAMaximum) return string.Format(Resources.NutzungsartNachDinEditorVM_KonstanteA_Validate, KonstanteAMinimum, KonstanteAMaximum);

                if (columnName == nameof(KonstanteB))
                    if (KonstanteB < KonstanteBMinimum || KonstanteB > KonstanteBMaximum) return string.Format(Resources.NutzungsartNachDinEditorVM_KonstanteB_Validate, KonstanteBMinimum, KonstanteBMaximum);

                if (columnName == nameof(KonstanteC))
                    if (KonstanteC < KonstanteCMinimum || KonstanteC > KonstanteCMaximum) return string.Format(Resources.NutzungsartNachDinEditorVM_KonstanteC_Validate, KonstanteCMinimum, KonstanteCMaximum);

                return base[columnName];
            }
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.NutzungsartNachDinEditorVM_KonstanteA_Required))]
        public double KonstanteA
        {
            get => _konstanteA;
            set
            {
                if (_konstanteA != value)
                {
                    _konstanteA = value;
                    OnPropertyChanged(nameof(KonstanteA));
                    OnNutzungsartFormelGeändert();
                }
            }
        }

        /// <summary>
        /// Large step equals one tick, small step a tenth of that: B gives 0.1 and 0.01, C gives
        /// 0.4 and 0.04.
        /// </summary>
        public double KonstanteALargeChange => KonstanteATickFrequency;
        public double KonstanteAMaximum => MaximumA;
        public double KonstanteAMinimum => MinimumA;
        public double KonstanteASmallChange => KonstanteALargeChange / TickAnzahlXAchse;
        public double KonstanteATickFrequency => (KonstanteAMaximum - KonstanteAMinimum) / TickAnzahlXAchse;

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.NutzungsartNachDinEditorVM_KonstanteB_Required))]
        public double KonstanteB
        {
            get => _konstanteB;
            set
            {
                if (_konstanteB != value)
                {
                    _konstanteB = value;
                    OnPropertyChanged(nameof(KonstanteB));
                    OnNutzungsartFormelGeändert();
                }
            }
        }

        public double KonstanteBLargeChange => KonstanteBTickFrequency;
        public double KonstanteBMaximum => MaximumB;
        public double KonstanteBMinimum => MinimumB;
        public double KonstanteBSmallChange => KonstanteBLargeChange / TickAnzahlXAchse;
        public double KonstanteBTickFrequency => (KonstanteBMaximum - KonstanteBMinimum) / TickAnzahlXAchse;

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.NutzungsartNachDinEditorVM_KonstanteC_Required))]
        public double KonstanteC
        {
            get => _konstanteC;
            set
            {
                if (_konstanteC != value)
                {
                    _konstanteC = value;
                    OnPropertyChanged(nameof(KonstanteC));
                    OnNutzungsartFormelGeändert();
                }
            }
        }

        public double KonstanteCLargeChange => KonstanteCTickFrequency;
        public double KonstanteCMaximum => MaximumC;
        public double KonstanteCMinimum => MinimumC;
        public double KonstanteCSmallChange => KonstanteCLargeChange / TickAnzahlXAchse;
        public double KonstanteCTickFrequency => (KonstanteCMaximum - KonstanteCMinimum) / TickAnzahlXAchse;

        public ICommand ResetToStandardNutzungsartCommand { get; set; }

        /// <summary>
        /// Snapshot taken at construction of the DIN entries flagged as standard; later changes to
        /// the collection are not reflected.
        /// </summary>
        public NutzungsartViewModel[] DinStandardNutzungsarten { get; }

        /// <summary>
        /// Throws if no template is selected, since the field is dereferenced without a check.
        /// </summary>
        public bool CanRename => _selektierteNutzungsartNachDinViewModel.IsStandardNutzungsart;

        public NutzungsartNachDinEditorViewModel(NutzungsartNachDinViewModel zuEditierendeNutzungsartNachDinViewModel,
                                                 ICollection<NutzungsartViewModel> nutzungsartenCollection,
                                                 bool isInsertMode)
               : base(nutzungsartenCollection,
                      zuEditierendeNutzungsartNachDinViewModel,
                      isInsertMode,
                      zuEditierendeNutzungsartNachDinViewModel == null ? Resources.NutzungsartNachDinEditorVM_Neue_Nutzungsart : Resources.NutzungsartNachDinEditorVM_Nutzungsart_editieren)
        {
            // Resetting uses the same copy routine as a change of template selection.
            ResetToStandardNutzungsartCommand = new DelegateCommand(ResetToStandardNutzungsart);
            DinStandardNutzungsarten = NutzungsartenCollection.OfType<NutzungsartNachDinViewModel>().Where(n => n.IsStandardNutzungsart).ToArray();
            // The constructor always preselects the default standard type (Wohngebäude). First
            // throws if the collection lacks it, and the cast throws if that entry is not a
            // NutzungsartNachDinViewModel. Setting it copies that type's constants, and an edited
            // type then overwrites them just below.
            AbgeleitetVonStandardNutzungsartNachDinViewModel = (NutzungsartNachDinViewModel)NutzungsartenCollection.First(na => na.NutzungsartId == StandardNutzungsart.Wohngebäude.ToString());

            // An edited type overrides the constants copied from the default template; a new type
            // keeps the template's values.
            if (zuEditierendeNutzungsartNachDinViewModel != null)
            {
                KonstanteA = zuEditierendeNutzungsartNachDinViewModel.FaktorA;
                KonstanteB = zuEditierendeNutzungsartNachDinViewModel.ExponentB;
                KonstanteC = zuEditierendeNutzungsartNachDinViewModel.SubtrahentC;
            }

            // Enabling updates only now and then drawing once gives a single chart refresh with
            // the final constants.
            _isUpdateEnabled = true;
            OnNutzungsartFormelGeändert();
        }

        private void ResetToStandardNutzungsart()
        {
            OnSelectionChangedStandardNutzungsart();
        }

        /// <summary>
        /// Does nothing when no template is selected.
        /// </summary>
        private void OnSelectionChangedStandardNutzungsart()
        {
            if (AbgeleitetVonStandardNutzungsartNachDinViewModel != null)
            {
                // The previous flag value is kept so that a call during construction, while it is
                // still false, leaves it false.
                var updateAllowed = _isUpdateEnabled;
                _isUpdateEnabled = false;

                // Suspending updates here avoids three redraws, two of them with a mix of old and
                // new constants.
                KonstanteA = AbgeleitetVonStandardNutzungsartNachDinViewModel.FaktorA;
                KonstanteB = AbgeleitetVonStandardNutzungsartNachDinViewModel.ExponentB;
                KonstanteC = AbgeleitetVonStandardNutzungsartNachDinViewModel.SubtrahentC;

                _isUpdateEnabled = updateAllowed;

                // One redraw after all three constants are copied; it still does nothing if
                // updates were disabled before.
                OnNutzungsartFormelGeändert();
            }
        }

        private void OnNutzungsartFormelGeändert()
        {
            if (_isUpdateEnabled)
                UpdateNutzungsartKennlinie();
        }

        /// <summary>
        /// Base hook, routed through the same guarded chart update as constant changes.
        /// </summary>
        protected override void OnNutzungsartGeändert()
        {
            OnNutzungsartFormelGeändert();
        }

        private void UpdateNutzungsartKennlinie()
        {
            // A temporary view model carries the current values, so the chart shows the edit
            // without changing the edited usage type.
            var nutzungsartstarts = new NutzungsartNachDinViewModel { Name = Name, FaktorA = KonstanteA, ExponentB = KonstanteB, SubtrahentC = KonstanteC };

            NutzungsartenChartViewModel.UpdateKennlinie(nutzungsartstarts);
        }

        protected override void Ok()
        {
            // Test point for the curve check; no name is set on the temporary model because only
            // the constants feed the calculation.
            var min = Volumenstrom.FromLtrProSek(0.1);

            var nutzungsartstarts = new NutzungsartNachDinViewModel { FaktorA = KonstanteA, ExponentB = KonstanteB, SubtrahentC = KonstanteC };

            Volumenstrom maxvalue = nutzungsartstarts.BerechneSpitzenVolumenstrom(min);
            // A negative result means the curve drops below zero within the checked range; the
            // warning lists the test flow, zero and the computed value.
            if (maxvalue.InLtrProH < 0)
            {
                var invalidMsg = string.Format(Resources.NutzungsartNachDinEditorVM_Ungültge_Kennlinie1, VolumenstromLsGlobalizer.Global.GetDisplayString(min));
                invalidMsg += string.Format(Resources.NutzungsartNachDinEditorVM_Ungültge_Kennlinie2, VolumenstromLsGlobalizer.Global.GetDisplayString(Volumenstrom.Zero), VolumenstromLsGlobalizer.Global.GetDisplayString(maxvalue));

                var msg = new MessageBox();
                msg.Show(invalidMsg, null, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.None, null);
                // Returning here skips base.Ok, so the edit is not accepted.
                return;
            }

            base.Ok();
        }
    }
}

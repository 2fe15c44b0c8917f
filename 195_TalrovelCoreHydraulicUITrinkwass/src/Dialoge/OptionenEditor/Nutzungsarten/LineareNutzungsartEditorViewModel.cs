/*
 * Edits a linear Nutzungsart. It holds a GleichzeitigkeitsFaktor and a MinimumVolumenstrom and
 * checks both against fixed bounds. It also gives the view the slider ranges and step sizes.
 * Whenever the factor, the minimum flow or the inherited Name changes, it redraws the Kennlinie in
 * the shared chart. The constructor copies the edited values before setting the init flag, so the
 * curve is drawn once at the end rather than on each assignment. Validation is layered: this
 * indexer checks its own two properties, then hands every other column to the base indexer.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;

using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

using Talrovel.Ui.Wpf.Graphics;

using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    public class LineareNutzungsartEditorViewModel : NutzungsartEditorViewModel
    {
        /// <summary>
        /// These starting values stay in place when the constructor receives null instead of a view
        /// model to edit.
        /// </summary>
        private Verhältnis _gleichzeitigkeitsFaktor = Verhältnis.FromProzent(5);
        /// <summary>
        /// Number of intervals each slider range is split into; both tick frequency properties
        /// divide by it.
        /// </summary>
        private const int TickAnzahlXAchse = 10;
        private Volumenstrom? _minimumVolumenstrom = Volumenstrom.FromLtrProSek(0.30);
        /// <summary>
        /// Stays false until the constructor has copied the edited values. This keeps the property
        /// setters, and the base constructor's Name assignment, from updating the chart before the
        /// object is ready.
        /// </summary>
        private readonly bool _inited;

        /// <summary>
        /// The header text is chosen by a null test on the edited view model, not by isInsertMode.
        /// </summary>
        public LineareNutzungsartEditorViewModel(LineareNutzungsartViewModel zuEditierendeNutzungsartViewModel, ICollection<NutzungsartViewModel> nutzungsartenCollection, bool isInsertMode)
            : base(nutzungsartenCollection, zuEditierendeNutzungsartViewModel, isInsertMode, zuEditierendeNutzungsartViewModel == null ? Resources.LineareNutzungsartEditorVM_Neue_Lineare_Nutzungsart : Resources.LineareNutzungsartEditorVM_Lineare_Nutzungsart_Editieren)
        {
            if (zuEditierendeNutzungsartViewModel!=null)
            {
                GleichzeitigkeitsFaktor = zuEditierendeNutzungsartViewModel.GleichzeitigkeitsFaktor;
                MinimumVolumenstrom = zuEditierendeNutzungsartViewModel.MinimumVolumenstrom;
            }
            // Set only after both properties are copied, so the next call draws the curve once
            // with the final values.
            _inited = true;
            OnNutzungsartFormelGeändert();
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.LineareNutzungsartEditorVM_GleichzeitigkeitsFaktor_Required))]
        public Verhältnis GleichzeitigkeitsFaktor
        {
            get { return _gleichzeitigkeitsFaktor; }
            set
            {
                // An equal value is ignored, so rebinding the same factor raises no notification
                // and no chart update.
                if (_gleichzeitigkeitsFaktor != value)
                {
                    _gleichzeitigkeitsFaktor = value;
                    OnPropertyChanged(nameof (GleichzeitigkeitsFaktor));
                    OnNutzungsartFormelGeändert();
                }
            }
        }

        public double GleichzeitigkeitLargeChange
        {
            get { return 10.0; }
        }

        public Verhältnis GleichzeitigkeitMaximum
        {
            get { return Verhältnis.FromProzent(100); }
        }

        public BitmapImage Image
        {
            get { return ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/LineareNutzungsartEditorViewModel.png"); }
        }

        public Verhältnis GleichzeitigkeitMinimum
        {
            get { return Verhältnis.FromProzent(1); }
        }

        public double GleichzeitigkeitSmallChange
        {
            get { return 1.0; }
        }

        public double GleichzeitigkeitTickFrequency
        {
            // Example: 100 % minus 1 % leaves 99 percent, and dividing by 10 intervals gives a
            // tick every 9.9 percent.
            get { return (GleichzeitigkeitMaximum - GleichzeitigkeitMinimum).InProzent / TickAnzahlXAchse; }
        }

        public override string this[string columnName]
        {
            get
            {
                if (columnName == nameof(GleichzeitigkeitsFaktor))
                {
                    // The bounds are inclusive, so 1 % and 100 % pass. A value outside them yields
                    // a message formatted with both limits in percent.
                    if (GleichzeitigkeitsFaktor< GleichzeitigkeitMinimum || GleichzeitigkeitsFaktor > GleichzeitigkeitMaximum)
                    {
                        return string.Format(Resources.LineareNutzungsartEditorVM_GleichzeitigkeitsFaktor_Validate, GleichzeitigkeitMinimum.InProzent, GleichzeitigkeitMaximum.InProzent);
                    }
                }

                if (columnName == nameof(MinimumVolumenstrom))
                {
                    // Null is reported first with the required message; the range check below only
                    // runs on a present value.
                    if (MinimumVolumenstrom == null) return Resources.LineareNutzungsartEditorVM_MinimumVolumenstrom_Required;
                    // Zero and 36000 l/h are both accepted. The limits in the message go through
                    // the global Volumenstrom display formatter.
                    if (MinimumVolumenstrom < MinimumVolumenstromMinimum || MinimumVolumenstrom > MinimumVolumenstromMaximum)
                    {
                        return string.Format(Resources.LineareNutzungsartEditorVM_MinimumVolumenstrom_Validate,
                            VolumenstromLsGlobalizer.Global.GetDisplayString(MinimumVolumenstromMinimum),
                            VolumenstromLsGlobalizer.Global.GetDisplayString(MinimumVolumenstromMaximum));
                    }
                }

                // Name and the attribute-based rules are checked by the base editor.
                return base[columnName];
            }
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.LineareNutzungsartEditorVM_MinimumVolumenstrom_Required))]
        public Volumenstrom? MinimumVolumenstrom
        {
            get { return _minimumVolumenstrom; }
            set
            {
                if (_minimumVolumenstrom != value)
                {
                    _minimumVolumenstrom = value;
                    OnPropertyChanged(nameof(MinimumVolumenstrom));
                    OnNutzungsartFormelGeändert();
                }
            }
        }

        public double MinimumVolumenstromLargeChange
        {
            // The large step is one tick interval; the small step is a tenth of that.
            get { return MinimumVolumenstromTickFrequency; }
        }

        public Volumenstrom MinimumVolumenstromMaximum
        {
            get { return Volumenstrom.FromLtrProH(36000); }
        }

        public Volumenstrom MinimumVolumenstromMinimum
        {
            get { return Volumenstrom.Zero; }
        }

        public double MinimumVolumenstromSmallChange
        {
            get { return MinimumVolumenstromLargeChange / 10; }
        }

        public double MinimumVolumenstromTickFrequency
        {
            // Example: 36000 l/h is 10 l/s, so ticks fall every 1 l/s, the large change is 1 and
            // the small change is 0.1.
            get { return (MinimumVolumenstromMaximum - MinimumVolumenstromMinimum).InLtrProSek / TickAnzahlXAchse; }
        }

        private void OnNutzungsartFormelGeändert()
        {
            if (_inited)
            {
                UpdateNutzungsartKennlinie();
            }
        }

        /// <summary>
        /// Routes the base Name setter into the same chart refresh that the two formula properties
        /// use.
        /// </summary>
        protected override void OnNutzungsartGeändert()
        {
            OnNutzungsartFormelGeändert();
        }

        private void UpdateNutzungsartKennlinie()
        {
            // Builds a temporary view model from the current edit state. A missing minimum flow is
            // drawn as zero, so the chart still shows a curve while that field is invalid.
            var viewModel=new LineareNutzungsartViewModel
            {
                Name=Name,
                GleichzeitigkeitsFaktor = GleichzeitigkeitsFaktor,
                MinimumVolumenstrom =  MinimumVolumenstrom ?? Volumenstrom.Zero
            };
            NutzungsartenChartViewModel.UpdateKennlinie(viewModel);
        }
    }
}

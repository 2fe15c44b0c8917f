/*
 * Validation options panel for stagnation at Terminierungsbauteile. It exposes
 * LängeZuDurchmesserVerhältnis, the AusstoßzeitBerechnungsArt choice and MaxStagnationszeit. Each
 * property reads from the base Model and writes straight into it, followed by a change
 * notification. The ratio is range-checked here before the base indexer runs. The stagnation time
 * is shown as total hours with minutes and seconds, and it is parsed back from colon-separated
 * text.
 */
using Talrovel.Common.Services.Contracts.Persistence;

using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;

using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

using System;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class StagnationsValidierungsOptionenViewModel : HydraulikOptionenEditorPanelViewModel<StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel>, ITrinkwasserOptionenPanelViewModel
    {
        public StagnationsValidierungsOptionenViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen) : base("B_Validierung.01", Resources.OptionenViewModel_Validierung, Resources.OptionenViewModel_Stagnation, serviceRuleRepository, defaultHydraulicOptionen)
        {
        }

        /// <summary>
        /// Overrides the base panel assignment with OptionsDialogPanel.Rohre.
        /// </summary>
        public override OptionsDialogPanel OptionsDialogPanel
        {
            get { return OptionsDialogPanel.Rohre; }
        }

        public override string this[string columnName]
        {
            get
            {
                if (columnName == nameof(LängeZuDurchmesserVerhältnis))
                {
                    // 1 and 100 pass, while 0 or 101 return the message. A null ratio fails
                    // neither comparison, so it falls through to the base indexer, where the
                    // Required attribute applies.
                    if (LängeZuDurchmesserVerhältnis < 1 || LängeZuDurchmesserVerhältnis > 100) return Resources.StagnationsValidierungsOptVM_Faktor_Validate;
                }
                return base[columnName];
            }
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.StagnationsValidierungsOptVM_Faktor_Benötigt))]
        public int? LängeZuDurchmesserVerhältnis
        {
            get { return Model.LängeZuDurchmesserVerhältnis; }
            set
            {
                // The setter unwraps the nullable value, so it expects a non-null input.
                Model.LängeZuDurchmesserVerhältnis = value.Value;
                OnPropertyChanged(nameof(LängeZuDurchmesserVerhältnis));
            }
        }


        public AusstoßzeitBerechnungsArt[] AvailableAusstoßzeitBerechnungsArten
        {
            // A new array is built from the enum values on every read.
            get { return Enum.GetValues(typeof(AusstoßzeitBerechnungsArt)) as AusstoßzeitBerechnungsArt []; }
        }

        public AusstoßzeitBerechnungsArt SelectedAusstoßzeitBerechnungsArt
        {
            get { return Model.AusstoßzeitBerechnungsArt; }
            set { Model.AusstoßzeitBerechnungsArt = value; OnPropertyChanged(nameof(SelectedAusstoßzeitBerechnungsArt)); }
        }


        public string MaxStagnationszeit
        {
            get
            {
                // Days are folded into hours so that durations over 24 hours display fully.
                // Example: 1 day 2 h 30 min becomes 26 hours.
                var tageUmgerechnetInStunden = Model.MaxStagnationszeit.Days*24;
                var gesamtStunden = tageUmgerechnetInStunden + Model.MaxStagnationszeit.Hours;
                var displayText = string.Format("{0:##00}{1:##:00}{2:##:00}", gesamtStunden, Model.MaxStagnationszeit.Minutes, Model.MaxStagnationszeit.Seconds);
                return displayText;
            }
            set
            {
                // The text must have three numeric parts, hours:minutes:seconds; fewer parts or
                // non-numeric text throws. The TimeSpan constructor accepts hours above 23, so
                // 26:30:00 becomes 1 day 2 h 30 min.
                var elems = value.Split(':');
                var span = new TimeSpan(int.Parse(elems[0]), int.Parse(elems[1]), int.Parse(elems[2]));
                Model.MaxStagnationszeit = span;
                OnPropertyChanged(nameof(MaxStagnationszeit));
            }
        }
    }
}

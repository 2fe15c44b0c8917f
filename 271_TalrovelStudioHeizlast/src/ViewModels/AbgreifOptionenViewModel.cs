/*
 * The options of the pick-off commands (walls, windows, doors, floors, ceilings and roofs drawn by picked points), as
 * those commands and graphics use them (written from their callers and the older AbgreifOptionen view model of
 * another version): the component type and its U-value (short name) among the ones the heat-load program holds for
 * the type, the deduction area, the side the wall thickness is added on and the wall thickness. The values are kept
 * in the options model (Optionen.AbgreifOptionen), one chosen U-value per component type.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class AbgreifOptionenViewModel : ViewModelBase
    {
        private BauteilTyp? _uValueType;
        private string _uValueKurzBezeichnung;
        private int _selectedUValueIndex;
        private bool _abzugsflaecheEnabled = true;
        private bool _uhrzeigersinnEnabled = true;
        private bool _wandstaerkeEnabled = true;

        public AbgreifOptionenViewModel(AbgreifOptionen model)
        {
            Model = model;
        }

        public AbgreifOptionen Model { get; }

        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt { get; set; }

        /// <summary>The U-values (short names) the heat-load program holds for the component type.</summary>
        public ObservableCollection<string> UValues { get; } = new ObservableCollection<string>();

        public BauteilTyp? UValueType
        {
            get => _uValueType;
            set
            {
                if (_uValueType == value)
                {
                    return;
                }

                _uValueType = value;
                OnPropertyChanged(nameof(UValueType));
                SetUValuesFromDhci();
            }
        }

        public string UValueKurzBezeichnung
        {
            get => _uValueKurzBezeichnung;
            set
            {
                if (_uValueKurzBezeichnung == value)
                {
                    return;
                }

                _uValueKurzBezeichnung = value;
                if (UValueType.HasValue && value != null)
                {
                    Model.UWertAuswahlen[UValueType.Value] = value;
                }

                OnPropertyChanged(nameof(UValueKurzBezeichnung));
            }
        }

        public int SelectedUValueIndex
        {
            get => _selectedUValueIndex;
            set
            {
                _selectedUValueIndex = value;
                OnPropertyChanged(nameof(SelectedUValueIndex));
            }
        }

        public bool MitUhrzeigersinn
        {
            get => Model.MitUhrzeigersinn;
            set
            {
                Model.MitUhrzeigersinn = value;
                OnPropertyChanged(nameof(MitUhrzeigersinn));
            }
        }

        public bool Abzugsflaeche
        {
            get => Model.Abzugsflaeche;
            set
            {
                Model.Abzugsflaeche = value;
                OnPropertyChanged(nameof(Abzugsflaeche));
            }
        }

        public double WandstaerkeCm
        {
            get => Model.WandstaerkeCm;
            set
            {
                Model.WandstaerkeCm = value;
                OnPropertyChanged(nameof(WandstaerkeCm));
            }
        }

        public bool AbzugsflaecheEnabled
        {
            get => _abzugsflaecheEnabled;
            set
            {
                _abzugsflaecheEnabled = value;
                OnPropertyChanged(nameof(AbzugsflaecheEnabled));
            }
        }

        public bool UhrzeigersinnEnabled
        {
            get => _uhrzeigersinnEnabled;
            set
            {
                _uhrzeigersinnEnabled = value;
                OnPropertyChanged(nameof(UhrzeigersinnEnabled));
            }
        }

        public bool WandstaerkeEnabled
        {
            get => _wandstaerkeEnabled;
            set
            {
                _wandstaerkeEnabled = value;
                OnPropertyChanged(nameof(WandstaerkeEnabled));
            }
        }

        /// <summary>While a wall is picked, thickness, side and deduction area can be set.</summary>
        public bool UserInputWallEnabled
        {
            set
            {
                WandstaerkeEnabled = value;
                UhrzeigersinnEnabled = value;
                AbzugsflaecheEnabled = value;
            }
        }

        /// <summary>While a window or door is picked, side and deduction area can be set; it takes the wall's thickness.</summary>
        public bool UserInputWindowEnabled
        {
            set
            {
                WandstaerkeEnabled = false;
                UhrzeigersinnEnabled = value;
                AbzugsflaecheEnabled = value;
            }
        }

        /// <summary>While a floor, ceiling or roof is picked, only the deduction area can be set.</summary>
        public bool UserInputHorizontalesBauteilEnabled
        {
            set
            {
                WandstaerkeEnabled = false;
                UhrzeigersinnEnabled = false;
                AbzugsflaecheEnabled = value;
            }
        }

        /// <summary>
        /// Fills the U-values of the component type from the heat-load program (also when the program reports its
        /// U-values changed); the one chosen for the type before is selected again, else the first.
        /// </summary>
        public void SetUValuesFromDhci()
        {
            var heizlastProvider = HeizlastGewerkViewModelAlt?.HeizlastProvider;
            if (UValueType == null || heizlastProvider == null)
            {
                return;
            }

            UValues.Clear();
            foreach (var uValue in heizlastProvider.GetDhciObjUValues(UValueType.Value).Select(u => u.KBez))
            {
                UValues.Add(uValue);
            }

            SelectedUValueIndex = Model.UWertAuswahlen.TryGetValue(UValueType.Value, out var kurzBezeichnung) && UValues.Contains(kurzBezeichnung) ? UValues.IndexOf(kurzBezeichnung) : 0;
            UValueKurzBezeichnung = SelectedUValueIndex >= 0 && SelectedUValueIndex < UValues.Count ? UValues[SelectedUValueIndex] : null;
        }

        /// <summary>The U-value chosen in the list (the first one unless another was chosen).</summary>
        internal string GetDefaultUValue()
        {
            return UValues.ElementAtOrDefault(SelectedUValueIndex);
        }
    }
}

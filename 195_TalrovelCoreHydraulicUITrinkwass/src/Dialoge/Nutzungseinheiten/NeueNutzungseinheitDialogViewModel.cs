/*
 * Backs the dialog that creates a new Nutzungseinheit: InitProperties receives the existing units,
 * proposes the first free identifier of the form NE1, NE2 and so on, and resets the consumer
 * settings. The indexer reports a duplicate identifier or an out-of-range consumer count to the
 * view, and TryAddNeueNutzungsEinheit turns the entered values into a new NutzungseinheitViewModel
 * appended to that same collection. InitProperties must run before either, because the collection
 * is only stored there.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten
{
    public class NeueNutzungseinheitDialogViewModel : TalrovelDialogViewModel
    {
        private int _anzahlGrößteVerbraucher;
        private string _neueNutzungseinheitId;
        /// <summary>
        /// Holds the caller's collection itself, so units added by TryAddNeueNutzungsEinheit appear
        /// in the caller's collection.
        /// </summary>
        private ICollection<NutzungseinheitViewModel> _nutzungseinheiten;
        private const string NePrefix = "NE";
        private bool _nonStandardVerbraucherBerücksichtigen;

        [Required(ErrorMessage = "Das Feld 'Anzahl größter Verbraucher' wird benötigt.")]
        public int MaxAnzahlVerbraucher
        {
            get => _anzahlGrößteVerbraucher;
            set
            {
                if (value != _anzahlGrößteVerbraucher)
                {
                    _anzahlGrößteVerbraucher = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool NonStandardVerbraucherBerücksichtigen
        {
            get => _nonStandardVerbraucherBerücksichtigen;
            set
            {
                if (_nonStandardVerbraucherBerücksichtigen != value)
                {
                    _nonStandardVerbraucherBerücksichtigen = value;
                    OnPropertyChanged();
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Nutzungseinheit' wird benötigt.")]
        public string NeueNutzungseinheitId
        {
            get => _neueNutzungseinheitId;
            set
            {
                if (value != _neueNutzungseinheitId)
                {
                    _neueNutzungseinheitId = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Adds the unit only if no existing unit has the same identifier under ordinal,
        /// case-sensitive comparison, so "ne1" next to "NE1" is accepted; on a duplicate nothing is
        /// added and null is returned, which callers must check.
        /// </summary>
        public NutzungseinheitViewModel TryAddNeueNutzungsEinheit()
        {
            if (_nutzungseinheiten.All(n => n.NutzungseinheitId != NeueNutzungseinheitId))
            {
                var neueNutzungseinheitViewModel = new NutzungseinheitViewModel
                {
                    NutzungseinheitId = NeueNutzungseinheitId,
                    MaxAnzahlVerbraucher = MaxAnzahlVerbraucher,
                    NonStandardVerbraucherBerücksichtigen = NonStandardVerbraucherBerücksichtigen
                };
                _nutzungseinheiten.Add(neueNutzungseinheitViewModel);
                return neueNutzungseinheitViewModel;
            }
            return null;
        }

        /// <summary>
        /// Checks here return early with their own message; when they pass, and for any other
        /// column, the result of PropertyValidator.Validate is returned.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(NeueNutzungseinheitId):
                        if (_nutzungseinheiten.Any(n => n.NutzungseinheitId == NeueNutzungseinheitId))
                            return "Der Name der Nutzungseinheit existiert bereits";
                        break;
                    case nameof(MaxAnzahlVerbraucher):
                        // Accepts 1 to 100 inclusive: 0 or 101 produce the message, the default of
                        // 2 passes.
                        if ((MaxAnzahlVerbraucher < 1) || (MaxAnzahlVerbraucher > 100))
                            return "Die Anzahl der Nutzungseinheiten muss zwischen 1 und 100 liegen.";
                        break;
                }

                return PropertyValidator.Validate(columnName);
            }
        }

        /// <summary>
        /// The collection is assigned first because FindFirstFreeNutzungseinheitenIndex reads it;
        /// the setters then raise change notifications for the proposed values.
        /// </summary>
        public void InitProperties(ICollection<NutzungseinheitViewModel> nutzungseinheiten)
        {
            _nutzungseinheiten = nutzungseinheiten;
            NeueNutzungseinheitId = FindFirstFreeNutzungseinheitenIndex();
            MaxAnzahlVerbraucher = 2;
            NonStandardVerbraucherBerücksichtigen = false;
        }

        /// <summary>
        /// Counts up from 1 until a candidate is unused: with NE1, NE2 and NE4 present it returns
        /// NE3, and an empty collection gives NE1.
        /// </summary>
        private string FindFirstFreeNutzungseinheitenIndex()
        {
            string freeIndex;
            var findIndex = 0; 
            do
            {
                findIndex++;
                freeIndex = NePrefix + findIndex;
            } while (!_nutzungseinheiten.All(n => n.NutzungseinheitId != freeIndex));

            return freeIndex;
        }
    }
}

/*
 * Wraps one Raum and the view model of its floor so a view can edit the room. Name, architect
 * number, notes, area and occupancy are written straight through to the Raum, while the four
 * selected requirements are kept here and seeded once in the constructor. Every setter returns
 * early when the value is unchanged and otherwise goes through OnPropertyChanged, which notifies
 * bound views and then the injected callback. Building and floor values are read live from
 * GeschossViewModel, and Oks joins building id, floor id and room id into one code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
    public class RaumViewModel : INotifyPropertyChanged
    {
        public GeschossViewModel GeschossViewModel { get; }

        /// <summary>
        /// Invoked with this view model and the property name after every PropertyChanged. It is
        /// called without a null check, so the constructor argument must not be null.
        /// </summary>
        private readonly Action<RaumViewModel, String> _onRaumViewModelPropertyChanged;

        /// <summary>
        /// Held as a string apart from Raum.Id. It is set in the constructor and by the Raum
        /// setter, and it feeds Oks.
        /// </summary>
        private string _raumId;
        private Raum _raum;
        private Nutzung _selectedNutzungsTyp;
        private KlimaAnforderung _selectedKlimaAnforderung;
        private TrinkwasserAnforderung _selectedTrinkwasserAnforderung;
        private RaumAusstattung _selectedRaumAusstattung;

        public Raum Raum
        {
            get => _raum;
            set
            {
                // The value must not be null, because the next step reads value.Id. The Raum
                // property itself raises no notification; only a changed id string is reported,
                // through RaumId.
                if (Equals(value, _raum)) return;

                _raum = value;
                RaumId = value.Id.ToString(); // triggert evtl. nochmal das event, aber muss sein wegen internal Property
            }
        }

        public Gebäude Gebäude => GeschossViewModel.Gebäude;

        public int GebäudeId => Gebäude.Id;
        public Geschoss Geschoss => GeschossViewModel.Geschoss;

        /// <summary>
        /// The format "00;-0;00" pads positive ids to two digits, writes negatives as a minus sign
        /// and digits, and writes zero as "00". For example, building 3, floor -1 and room id "12"
        /// give "03.-1.12".
        /// </summary>
        public string Oks => $"{GebäudeId:00;-0;00}.{GeschossId:00;-0;00}.{RaumId}";

        public int GeschossId => Geschoss.Id;

        public string RaumName
        {
            get => Raum.Name;
            set
            {
                if (Raum.Name == value) return;
                Raum.Name = value;
                OnPropertyChanged();
            }
        }

        public string RaumId
        {
            get => _raumId;
            set
            {
                if (_raumId == value) return;

                _raumId = value;
                OnPropertyChanged();
                // Oks is computed from RaumId, so bound views must be told that it changed too.
                OnPropertyChanged(nameof(Oks));
            }
        }

        public string RaumNummerArchitekt
        {
            get => Raum.RaumNummerArchitekt;
            set
            {
                if (Raum.RaumNummerArchitekt == value) return;
                Raum.RaumNummerArchitekt = value;
                OnPropertyChanged();
            }
        }

        public string Notizen
        {
            get => Raum.Notizen;
            set
            {
                if (Raum.Notizen == value) return;
                Raum.Notizen = value;
                OnPropertyChanged();
            }
        }

        public string GeschossName => Geschoss.Name;

        public string GebäudeName => Gebäude.Name;

        public double Fläche
        {
            get => Raum.FlächeInQuadratMeter;
            set
            {
                // A difference smaller than Double.Epsilon can only be zero, so only an exact
                // repeat of the current area is skipped.
                if (Math.Abs(Raum.FlächeInQuadratMeter - value) < Double.Epsilon) return;

                Raum.FlächeInQuadratMeter = value;
                OnPropertyChanged();
            }
        }

        public int Belegung
        {
            get => Raum.PersonenAnzahl;
            set
            {
                if (Raum.PersonenAnzahl == value) return;

                Raum.PersonenAnzahl = value;
                OnPropertyChanged(nameof(Belegung));
            }
        }

        /// <summary>
        /// Returns an empty string only when the selection is null. After construction the
        /// selection holds at least Nutzung.Empty, so the text of that object is shown instead.
        /// </summary>
        public string SelectedNutzungsTypAsString => SelectedNutzungsTyp?.ToString() ?? "";

        public Nutzung SelectedNutzungsTyp
        {
            get => _selectedNutzungsTyp;
            set
            {
                if (Equals(value, _selectedNutzungsTyp)) return;
                _selectedNutzungsTyp = value;
                OnPropertyChanged();
                // Both the selection and its string form are announced, so views bound to either
                // one refresh.
                OnPropertyChanged(nameof(SelectedNutzungsTypAsString));
            }
        }

        public string SelectedKlimaAnforderungAsString => SelectedKlimaAnforderung?.ToString() ?? "";

        public KlimaAnforderung SelectedKlimaAnforderung
        {
            get => _selectedKlimaAnforderung;
            set
            {
                if (Equals(value, _selectedKlimaAnforderung)) return;
                _selectedKlimaAnforderung = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SelectedKlimaAnforderungAsString));
            }
        }

        public string SelectedTrinkwasserAnforderungAsString => SelectedTrinkwasserAnforderung?.ToString() ?? "";

        public TrinkwasserAnforderung SelectedTrinkwasserAnforderung
        {
            get => _selectedTrinkwasserAnforderung;
            set
            {
                if (Equals(value, _selectedTrinkwasserAnforderung)) return;
                _selectedTrinkwasserAnforderung = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SelectedTrinkwasserAnforderungAsString));
            }
        }

        public string SelectedRaumAusstattungAsString => SelectedRaumAusstattung?.ToString() ?? "";


        public RaumAusstattung SelectedRaumAusstattung
        {
            get => _selectedRaumAusstattung;
            set
            {
                if (Equals(value, _selectedRaumAusstattung)) return;
                _selectedRaumAusstattung = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(SelectedRaumAusstattungAsString));
            }
        }

        /// <summary>
        /// Fields are assigned directly here, so neither PropertyChanged nor the callback fires
        /// during construction. RaumanforderungsService reads the room's requirements from the
        /// repository once. For each requirement type the first match is taken, and that type's
        /// Empty is used when there is none.
        /// </summary>
        public RaumViewModel(Raum raum, GeschossViewModel geschossViewModel,
            Action<RaumViewModel, String> onRaumViewModelPropertyChanged, RaumanforderungsRepository raumanforderungsRepository)
        {
            GeschossViewModel = geschossViewModel;

            _onRaumViewModelPropertyChanged = onRaumViewModelPropertyChanged;

            _raum = raum;
            _raumId = raum.Id.ToString();

            var raumanforderungsService = new RaumanforderungsService();
            var raumanforderungen = raumanforderungsService.ErmittleRaumanforderungenFürRaum(raum, raumanforderungsRepository);

            _selectedNutzungsTyp = raumanforderungen.OfType<Nutzung>().FirstOrDefault() ?? Nutzung.Empty;
            _selectedKlimaAnforderung = raumanforderungen.OfType<KlimaAnforderung>().FirstOrDefault() ?? KlimaAnforderung.Empty;
            _selectedTrinkwasserAnforderung =
                raumanforderungen.OfType<TrinkwasserAnforderung>().FirstOrDefault() ?? TrinkwasserAnforderung.Empty;
            _selectedRaumAusstattung =
                raumanforderungen.OfType<RaumAusstattung>().FirstOrDefault() ?? RaumAusstattung.Empty;
        }

        /// <summary>
        /// Passes the numeric Raum.Id rather than the RaumId string to
        /// Ortskennzeichnung.CreateValueString.
        /// </summary>
        public override String ToString() => Ortskennzeichnung.CreateValueString(GebäudeId, GeschossId, Raum.Id);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bound views are notified first, then the callback receives the same property name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            _onRaumViewModelPropertyChanged.Invoke(this, propertyName);
        }

        /// <summary>
        /// Compares with the default equality comparer for T. When the value is unchanged it
        /// returns false and nothing is notified; otherwise it stores the value, notifies and
        /// returns true.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }



    }
}

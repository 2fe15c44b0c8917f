/*
 * Base editor for standardized demand profiles, built from a building type, a reference value
 * (Bezugsgröße) and a specific demand. Selecting a building type calls the subclass's
 * CreateNormiertesBedarfsprofil with both calculation flags set, so it seeds defaults and limits.
 * The result is copied into BedarfsprofilViewModel, and a unique name and description are built.
 * Later edits of the reference value or the specific demand rebuild the profile with fewer flags
 * set. The indexer checks ranges before attribute validation, and Ok writes the edited values back
 * into the profile.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.Ui.Wpf;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal abstract class NormiertesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        #region Fields
        protected readonly IReadOnlyBedarfsProfilRepository<GebäudeTyp, BedarfsProfil> _bedarfsProfilRepository;

        /// <summary>
        /// Protected so subclasses can set these directly inside CreateNormiertesBedarfsprofil.
        /// Going through the setters there would start another UpdateBedarfsProfil from within the
        /// current one.
        /// </summary>
        protected double? _bezugsgrößeWert;
        protected double? _spezifischerBedarf;
        private string _bezugsgrößeBezeichnung;
        private string _name;
        private GebäudeTyp _selectedGebäudeTyp;
        private string _eindeutigerName;
        private string _beschreibung;
        #endregion

        #region Properties

        public abstract string Header { get; }

        protected abstract NormiertesBedarfsprofil CreateNormiertesBedarfsprofil(bool calculateBezugsGröße, bool calculateSpezifischenBedarf,
            GebäudeTyp referenzGebäudeTyp);

        /// <summary>
        /// Building types are offered sorted by name; the list is filled once here from the
        /// repository.
        /// </summary>
        protected NormiertesBedarfsprofilEditorViewModel(IReadOnlyBedarfsProfilRepository<GebäudeTyp, BedarfsProfil> bedarfsProfilRepository)
        {
            _bedarfsProfilRepository = bedarfsProfilRepository;

            AvailableGebäudeTypen = new();
            foreach (var gebäudeTyp in bedarfsProfilRepository.GebäudeTypen.OrderBy(d => d.Name))
            {
                AvailableGebäudeTypen.Add(gebäudeTyp);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<GebäudeTyp> AvailableGebäudeTypen { get; set; }

        public string EindeutigerName
        {
            get => _eindeutigerName;

            private set
            {
                _eindeutigerName = value;
                OnPropertyChanged(nameof(EindeutigerName));
            }
        }

        public GebäudeTyp SelectedGebäudeTyp
        {
            get => _selectedGebäudeTyp;

            // Selecting a type recalculates defaults, limits, name and description. The empty
            // property name then tells the view that every property changed, so all fields are
            // re-read and re-validated.
            set
            {
                _selectedGebäudeTyp = value;
                SetPreselection(value);
                OnPropertyChanged(String.Empty);
            }
        }

        [Required(ErrorMessage = "Ein BedarfsprofilViewModel wird benötigt.")]
        public NormiertesBedarfsprofil NormiertesBedarfsprofil => (NormiertesBedarfsprofil) BedarfsprofilViewModel?.Bedarfsprofil;

        public string Beschreibung
        {
            get => _beschreibung;

            set
            {
                _beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        [Required(ErrorMessage = "Eine Bezeichnung für die Bezugsgröße wird benötigt.")]
        public string BezugsgrößeBezeichnung
        {
            get => _bezugsgrößeBezeichnung;

            set
            {
                _bezugsgrößeBezeichnung = value;
                OnPropertyChanged(String.Empty);
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie den Wert für die Bezugsgröße an Ihre Anlage an.")]
        public double? BezugsgrößeWert
        {
            get => _bezugsgrößeWert;

            // Null is ignored, so clearing the field keeps the previous value. An out-of-range
            // value is stored but neither announced nor used to rebuild the profile, so the
            // displayed profile stays unchanged. A valid value rebuilds with
            // calculateSpezifischenBedarf set, and the subclass may then replace the specific
            // demand.
            set
            {
                if (value == null)
                {
                    return;
                }

                if (_bezugsgrößeWert == value)
                {
                    return;
                }

                _bezugsgrößeWert = value;

                if (!string.IsNullOrEmpty(CheckRangeOfBezugsgrößeWert(value.Value)))
                {
                    return;
                }

                // ReSharper disable once ExplicitCallerInfoArgument
                OnPropertyChanged(string.Empty); // es müssen die Fehler auf allen Oberflächen neu geprüft werden.

                UpdateBedarfsProfil(SelectedGebäudeTyp, false, true);
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie den spezifischen Bedarf an Ihre Anlage an")]
        public double? SpezifischerBedarf
        {
            get => _spezifischerBedarf;

            // Unlike BezugsgrößeWert, null and out-of-range values are stored and passed on. The
            // range check happens only in the indexer, and the rebuild asks the subclass to
            // recalculate nothing.
            set
            {
                if (value == _spezifischerBedarf)
                {
                    return;
                }

                _spezifischerBedarf = value;

                // ReSharper disable once ExplicitCallerInfoArgument
                OnPropertyChanged(String.Empty);

                UpdateBedarfsProfil(SelectedGebäudeTyp, false, false);
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie den Namen des Bedarfprofils an Ihre Anlage an.")]
        public string Name
        {
            get => _name;

            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public double SpezifischerBedarfUnterGrenze { get; set; }

        public double SpezifischerBedarfOberGrenze { get; set; }

        public double BezugsGrößeMaximum { get; set; }

        public double BezugsGrößeMinimum { get; set; }

        public string ToolTipBezugsgrößeWert => $"Der Wert muss zwischen {BezugsGrößeMinimum} und {BezugsGrößeMaximum} liegen.";

        public string ToolTipSpezifischerBedarf => $"Der Wert muss zwischen {SpezifischerBedarfUnterGrenze:#.#} und {SpezifischerBedarfOberGrenze:#.#} liegen.";
        #endregion

        #region Methods

        /// <summary>
        /// Opens the editor on an existing profile, which it then edits: the profile's building type
        /// is selected, which sets ranges and defaults, and its own values are entered after that.
        /// </summary>
        internal void Load(NormiertesBedarfsprofil normiertesBedarfsprofil)
        {
            // Values are copied into locals before anything changes, because the steps below write
            // defaults for the building type over the displayed values.
            var (name, beschreibung, bezugsgrößeWert, spezifischerBedarf) = (normiertesBedarfsprofil.Name,
                normiertesBedarfsprofil.Beschreibung, normiertesBedarfsprofil.BezugsgrößeWert, normiertesBedarfsprofil.SpezifischerBedarf);

            BedarfsprofilViewModel = new NormiertesBedarfsprofilViewModel(normiertesBedarfsprofil);
            // First throws InvalidOperationException if no offered building type has the profile's
            // type name.
            SelectedGebäudeTyp = AvailableGebäudeTypen.First(g => g.Name == normiertesBedarfsprofil.GebäudeTyp);
            // Must come before SpezifischerBedarf: setting the reference value may recalculate the
            // specific demand, which would overwrite a value restored earlier.
            BezugsgrößeWert = bezugsgrößeWert;
            SpezifischerBedarf = spezifischerBedarf;
            // Name and Beschreibung come last because the type selection above overwrote both with
            // generated text.
            Name = name;
            Beschreibung = beschreibung;
        }

        private void SetPreselection(GebäudeTyp gebäudeTyp)
        {
            UpdateBedarfsProfil(gebäudeTyp, true, true);
        }

        private void UpdateBedarfsProfil(GebäudeTyp gebäudeTyp, bool calculateBezugsGröße, bool calculateSpezifischenBedarf)
        {
            // A null result means the subclass rejected the values; nothing is copied and the
            // current profile stays displayed.
            var normiertesBedarfsprofil = CreateNormiertesBedarfsprofil(calculateBezugsGröße, calculateSpezifischenBedarf, gebäudeTyp);
            if (normiertesBedarfsprofil == null)
            {
                return;
            }

            Name = normiertesBedarfsprofil.Name;
            BezugsgrößeBezeichnung = normiertesBedarfsprofil.BezugsgrößeBezeichnung;

            // The first profile creates the view model; later rebuilds copy into the existing
            // instance, so the same object stays bound.
            if (BedarfsprofilViewModel == null)
            {
                BedarfsprofilViewModel = new NormiertesBedarfsprofilViewModel(normiertesBedarfsprofil);
            }
            else
            {
                SetBedarfsprofilData(normiertesBedarfsprofil);
            }

            // Name and description are only regenerated when a building type is chosen, not on
            // later value edits.
            if (calculateBezugsGröße)
            {
                // Only special building types append the profile's own description.
                var hinzuzufügendeBeschreibung = gebäudeTyp is SonderGebäudeTyp ? normiertesBedarfsprofil.Beschreibung : null;
                SetEindeutigerNameUndBeschreibung(hinzuzufügendeBeschreibung);
            }
        }

        private void SetBedarfsprofilData(NormiertesBedarfsprofil normiertesBedarfsprofil)
        {
            BedarfsprofilViewModel.Name = normiertesBedarfsprofil.Name;
            BedarfsprofilViewModel.Beschreibung = normiertesBedarfsprofil.Beschreibung;
            BedarfsprofilViewModel.Bedarfsprofil.Entnahmen = normiertesBedarfsprofil.Entnahmen;

            ((NormiertesBedarfsprofilViewModel)BedarfsprofilViewModel).GebäudeTyp = normiertesBedarfsprofil.GebäudeTyp;
            ((NormiertesBedarfsprofilViewModel)BedarfsprofilViewModel).SpezifischerBedarf = normiertesBedarfsprofil.SpezifischerBedarf;
            ((NormiertesBedarfsprofilViewModel)BedarfsprofilViewModel).BezugsgrößeWert = normiertesBedarfsprofil.BezugsgrößeWert;
            ((NormiertesBedarfsprofilViewModel)BedarfsprofilViewModel).BezugsgrößeBezeichnung = normiertesBedarfsprofil.BezugsgrößeBezeichnung;
        }

        private void SetEindeutigerNameUndBeschreibung(string hinzuzufügendeBeschreibung)
        {
            // For type T with reference value 120 "Betten" and specific demand 45, this gives "T
            // (120 Betten, 45.0 l/(B*d))". The decimal separator follows the current culture.
            EindeutigerName = $"{SelectedGebäudeTyp.Name} ({BezugsgrößeWert:F0} {BezugsgrößeBezeichnung}, {SpezifischerBedarf:F1} l/(B*d))";
            Beschreibung = Header + ": " + SelectedGebäudeTyp.Name;

            if (hinzuzufügendeBeschreibung != null)
            {
                Beschreibung = Beschreibung + "\n" + hinzuzufügendeBeschreibung;
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // Both specific-demand sides are rounded to one decimal before comparing, so 50.04
                // against an upper limit of 50.0 passes. A range error is returned at once, so the
                // attribute checks below are skipped for that property.
                switch (columnName)
                {
                    case nameof(SpezifischerBedarf):
                        if (SpezifischerBedarf.HasValue && (Math.Round(SpezifischerBedarf.Value, 1) > Math.Round(SpezifischerBedarfOberGrenze, 1)
                            || Math.Round(SpezifischerBedarf.Value, 1) < Math.Round(SpezifischerBedarfUnterGrenze, 1)))
                        {
                            return $"Der spezifische Bedarf muss zwischen {SpezifischerBedarfUnterGrenze:F1} und {SpezifischerBedarfOberGrenze:F1} l/(B*d) liegen.";
                        }

                        break;

                    case nameof(BezugsgrößeWert):
                        // A null value falls through to the Required check; the setter never assigns
                        // null, but it is null before a building type is chosen.
                        if (BezugsgrößeWert.HasValue)
                        {
                            return CheckRangeOfBezugsgrößeWert(BezugsgrößeWert.Value);
                        }

                        break;
                }

                // Every other property, and any property that passed its range check, is checked
                // against its validation attributes such as Required.
                var res = PropertyValidator.Validate(columnName);

                return res == "" ? string.Empty : res;
            }
        }

        /// <summary>
        /// Both bounds are inclusive: with minimum 75 and maximum 125, 125 is accepted and 125.5 is
        /// rejected. An empty string means valid.
        /// </summary>
        private string CheckRangeOfBezugsgrößeWert(double value)
        {
            if (value > BezugsGrößeMaximum || value < BezugsGrößeMinimum)
            {
                return $"Der Wert der Bezugsgröße muss zwischen {BezugsGrößeMinimum:F0} und {BezugsGrößeMaximum:F0} liegen.";
            }

            return string.Empty;
        }

        #endregion

        #region Overrides of BedarfsprofilEditorViewModel

        /// <summary>
        /// Relies on CanOk having passed the Required checks. If either value is null here, .Value
        /// throws InvalidOperationException.
        /// </summary>
        protected override void Ok()
        {
            base.Ok();

            NormiertesBedarfsprofil.BezugsgrößeBezeichnung = BezugsgrößeBezeichnung;
            NormiertesBedarfsprofil.BezugsgrößeWert = BezugsgrößeWert!.Value;
            NormiertesBedarfsprofil.Beschreibung = Beschreibung;
            NormiertesBedarfsprofil.SpezifischerBedarf = SpezifischerBedarf!.Value;
            NormiertesBedarfsprofil.Name = Name;
        }

        protected override bool CanOk()
        {
            // Ok is enabled only when the base check passes and neither the validation attributes
            // nor the indexer report an error.
            return base.CanOk() && PropertyValidator.ValidateAllPropertiesAndIndexer() == null;
        }

        #endregion
    }
}

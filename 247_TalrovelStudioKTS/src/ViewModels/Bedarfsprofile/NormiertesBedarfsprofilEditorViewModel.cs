/*
 * Editor for a normalized demand profile. When a profile arrives that is flagged
 * IsNewFromDatabase, its name, reference values, specific demand and description are kept in the
 * *Original properties, and the editable fields are cleared so the user has to enter values for
 * this installation. Any other profile's values are loaded into the backing fields. The setters
 * write each entered value through to the profile. Validation combines this view model's attribute
 * rules with the profile's own validator.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System;
    using System.ComponentModel.DataAnnotations;

    using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

    public class NormiertesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        #region FIELDS

        /// <summary>
        /// These backing fields, not the profile, are what the getters show. That is how the editor
        /// can show blank values while the profile still holds numbers.
        /// </summary>
        private string _bezugsgrößeBezeichnung;

        private double? _bezugsgrößeWert;

        private string _name;

        private double? _spezifischerBedarf;

        #endregion

        #region CONSTRUCTORS

        public NormiertesBedarfsprofilEditorViewModel()
        {
            // Subscribed in the constructor, so the handler runs for every later profile
            // assignment that changes the reference.
            ProfilGesetzt += NormiertesBedarfsprofilEditorViewModelProfilGesetzt;
        }

        #endregion

        #region PROPERTIES

        public new NormiertesBedarfsprofil Bedarfsprofil
        {
            get => base.Bedarfsprofil as NormiertesBedarfsprofil;
            set => base.Bedarfsprofil = value;
        }

        public string Beschreibung
        {
            get => Bedarfsprofil.Beschreibung;
            set
            {
                Bedarfsprofil.Beschreibung = value;
                OnPropertyChanged();
            }
        }

        public string BeschreibungOriginal { get; set; }

        [Required(ErrorMessage = "Bitte passen Sie die Bezeichnung der Bezugsgröße an Ihre Anlage an.")]
        public string BezugsgrößeBezeichnung
        {
            get => _bezugsgrößeBezeichnung;
            set
            {
                _bezugsgrößeBezeichnung = value;
                Bedarfsprofil.BezugsgrößeBezeichnung = value;
            }
        }

        public string BezugsgrößeBezeichnungOriginal { get; set; }

        [Required(ErrorMessage = "Bitte passen Sie den Wert für die Bezugsgröße an Ihre Anlage an.")]
        public double? BezugsgrößeWert
        {
            get => _bezugsgrößeWert;
            set
            {
                _bezugsgrößeWert = value;
                // A non-null value is copied into the profile's non-nullable value. Only the view
                // model keeps the nullable state.
                Bedarfsprofil.BezugsgrößeWert = value.Value;
            }
        }

        public double BezugsgrößeWertOriginal { get; set; }

        public override string this[string columnName]
        {
            get
            {
                // Both validators run for every column. The view model's message wins, and the
                // profile's message is returned only when the view model reports none.
                var result = PropertyValidator.Validate(columnName);
                var result2 = Bedarfsprofil.PropertyValidator.Validate(columnName);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }

                return result2;
            }
        }

        [Required(ErrorMessage = "Bitte passen Sie den Namen des Bedarfprofils an Ihre Anlage an.")]
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                base.Bedarfsprofil.Name = value;
                OnPropertyChanged();
            }
        }

        public string NameOriginal { get; set; }

        [Required(ErrorMessage = "Bitte passen Sie den spezifischen Bedarf an Ihre Anlage an")]
        public double? SpezifischerBedarf
        {
            get => _spezifischerBedarf;
            set
            {
                // The profile is written only when the value changes, so setting the same number
                // again leaves the profile untouched.
                if (value != _spezifischerBedarf)
                {
                    _spezifischerBedarf = value;
                    Bedarfsprofil.SpezifischerBedarf = value.Value;
                }
            }
        }

        public double SpezifischerBedarfOriginal { get; set; }

        #endregion

        #region METHODS

        protected override bool CanOk()
        {
            // OK needs the base checks and also a null result from the profile's full check of
            // properties and indexer.
            return base.CanOk() && Bedarfsprofil.PropertyValidator.ValidateAllPropertiesAndIndexer() == null;
        }

        /// <summary>
        /// Runs after the base setter has raised PropertyChanged for Bedarfsprofil. The Original
        /// values are captured before anything is cleared, because clearing overwrites the
        /// profile's Name, label and description.
        /// </summary>
        private void NormiertesBedarfsprofilEditorViewModelProfilGesetzt(object sender,
            EventArgs e)
        {
            if (Bedarfsprofil.IsNewFromDatabase)
            {
                NameOriginal = base.Bedarfsprofil.Name;
                BezugsgrößeBezeichnungOriginal = Bedarfsprofil.BezugsgrößeBezeichnung;
                BezugsgrößeWertOriginal = Bedarfsprofil.BezugsgrößeWert;
                SpezifischerBedarfOriginal = Bedarfsprofil.SpezifischerBedarf;
                BeschreibungOriginal = Beschreibung;

                base.Bedarfsprofil.Name = null;
                Bedarfsprofil.BezugsgrößeBezeichnung = null;
                // The numeric fields are cleared only in the backing fields, so the profile keeps
                // its reference value and specific demand while the editor shows them as empty.
                _bezugsgrößeWert = null;
                _spezifischerBedarf = null;
                _name = null;
                _bezugsgrößeBezeichnung = null;
                Beschreibung = null;
                // Resetting the flag means the clearing happens only once for this profile
                // instance. A later assignment loads its values instead.
                Bedarfsprofil.IsNewFromDatabase = false;
                return;
            }

            // For profiles that are not new, the backing fields take the stored values, so the
            // getters and the Required checks see them.
            _name = base.Bedarfsprofil.Name;
            _bezugsgrößeBezeichnung = Bedarfsprofil.BezugsgrößeBezeichnung;
            _bezugsgrößeWert = Bedarfsprofil.BezugsgrößeWert;
            _spezifischerBedarf = Bedarfsprofil.SpezifischerBedarf;
        }

        #endregion
    }
}

/*
 * Editor view model for a measured demand profile that is stored as a database row. Its text and
 * number properties read and write the entity directly, so Bedarfsprofil must be set before any of
 * them is used. Through IDataErrorInfo it reports errors for the reference value, the reference
 * label and the name, and leaves Beschreibung unchecked.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System.ComponentModel;

    using Talrovel.KTS.Database;

    public class GemessenesBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel, IDataErrorInfo
    {
        #region FIELDS

        /// <summary>
        /// This hides the base property with its own field, so setting it raises PropertyChanged
        /// for Bedarfsprofil but never the base ProfilGesetzt event.
        /// </summary>
        private TblBedarfsprofil _bedarfsprofil1;

        #endregion

        #region PROPERTIES

        public new TblBedarfsprofil Bedarfsprofil
        {
            get => _bedarfsprofil1;
            set
            {
                _bedarfsprofil1 = value;
                OnPropertyChanged();
            }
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

        public string BezugsgroesseBezeichnung
        {
            get => Bedarfsprofil.BezugsgroesseBezeichnung;
            set
            {
                Bedarfsprofil.BezugsgroesseBezeichnung = value;
                OnPropertyChanged();
            }
        }

        public double BezugsgroesseWert
        {
            get => Bedarfsprofil.BezugsgroesseWert;
            set
            {
                Bedarfsprofil.BezugsgroesseWert = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => Bedarfsprofil.Name;
            set
            {
                Bedarfsprofil.Name = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        string IDataErrorInfo.Error => null;

        /// <summary>
        /// Bindings ask for errors by property name. Any name not handled here, Beschreibung
        /// included, returns null, which means valid.
        /// </summary>
        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "BezugsgroesseWert":
                        // Zero counts as invalid here too, so 0.0 produces the message and 0.01
                        // does not.
                        if (BezugsgroesseWert <= 0)
                        {
                            return "Geben sie eine Zahl größer 0 ein !";
                        }

                        break;
                    case "BezugsgroesseBezeichnung":
                        // Whitespace-only input such as "  " is rejected in the same way as empty
                        // or null input.
                        if (string.IsNullOrWhiteSpace(BezugsgroesseBezeichnung))
                        {
                            return "Die Bezeichnung darf nicht leer sein !";
                        }

                        break;
                    case "Name":
                        if (string.IsNullOrWhiteSpace(Name))
                        {
                            return "Der Name darf nicht leer sein !";
                        }

                        break;
                }

                return null;
            }
        }

        #endregion
    }
}

/*
 * Holds a contact person's salutation, first and last name, phone, fax, mobile, e-mail and two
 * company-name lines, added to the inherited address data. Each setter compares the new value with
 * the stored one. It calls the inherited OnPropertyChanged with the property's own name only when
 * the value differs, so listeners hear only of real changes. VollständigerName is not stored; it
 * is built from Vorname and Name on every read.
 */
namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    /// <summary>
    /// Die Klasse Kontaktdaten
    /// </summary>
    public class Kontaktdaten : Adresse
    {
        #region Variablen

        /// <summary>
        /// These text fields start as empty strings, so a new instance returns "" rather than null
        /// until something is assigned.
        /// </summary>
        private string _anrede = string.Empty;

        private string _eMail = string.Empty;

        private string _mobil = string.Empty;

        private string _name = string.Empty;

        private string _telefax = string.Empty;

        private string _telefon = string.Empty;

        private string _vorname = string.Empty;

        /// <summary>
        /// Unlike the fields above, the two company lines start as null, so their getters return
        /// null until set.
        /// </summary>
        private string _unternehmenZeile1;
        private string _unternehmenZeile2;

        #endregion


        #region Allgemeine Eigenschaften
        /// <summary>
        /// die Anrede der Kontaktperson
        /// </summary>
        public string Anrede
        {
            get
            {
                return _anrede;
            }
            set
            {
                // String == compares contents, so assigning an equal text does nothing and raises
                // no event; null and "" count as different values.
                if (_anrede == value)
                {
                    return;
                }

                _anrede = value;
                // The string passed must match the property name exactly, or bound views listening
                // for Anrede will not see the update.
                OnPropertyChanged("Anrede");
            }
        }

        /// <summary>
        /// die E-Mail der Kontaktperson
        /// </summary>
        public string EMail
        {
            get
            {
                return _eMail;
            }
            set
            {
                if (_eMail == value)
                {
                    return;
                }

                _eMail = value;
                OnPropertyChanged("EMail");
            }
        }

        /// <summary>
        /// die Handynummer der Kontaktperson
        /// </summary>
        public string Mobil
        {
            get
            {
                return _mobil;
            }
            set
            {
                if (_mobil == value)
                {
                    return;
                }

                _mobil = value;
                OnPropertyChanged("Mobil");
            }
        }

        /// <summary>
        /// der Name der Kontaktperson
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                // Only "Name" is announced here; VollständigerName, which reads Name, gets no
                // notification of its own from this setter or from Vorname's.
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// der vollständige Name der Kontaktperson
        /// </summary>
        public string VollständigerName
        {
            get
            {
                // Returns null only when both parts are null; with the default empty strings the
                // result is "" instead, because " " trims to nothing.
                if (Vorname == null && Name == null)
                {
                    return null;
                }
                else
                {
                    // Concatenation treats a null part as empty and Trim removes the leftover
                    // space. For example, Vorname "Anna" with Name null gives "Anna", while "Anna"
                    // and "Meier" give "Anna Meier".
                    return (Vorname + " " + Name).Trim();
                }
            }
        }

        /// <summary>
        /// die Telefaxnummer der Kontaktperson
        /// </summary>
        public string Telefax
        {
            get
            {
                return _telefax;
            }
            set
            {
                if (_telefax == value)
                {
                    return;
                }

                _telefax = value;
                OnPropertyChanged("Telefax");
            }
        }

        /// <summary>
        /// die Telefonnummer der Kontaktperson
        /// </summary>
        public string Telefon
        {
            get
            {
                return _telefon;
            }
            set
            {
                if (_telefon == value)
                {
                    return;
                }

                _telefon = value;
                OnPropertyChanged("Telefon");
            }
        }

        /// <summary>
        /// der Vorname der Kontaktperson
        /// </summary>
        public string Vorname
        {
            get
            {
                return _vorname;
            }
            set
            {
                if (_vorname == value)
                {
                    return;
                }

                _vorname = value;
                OnPropertyChanged("Vorname");
            }
        }

        /// <summary>
        /// Gibt die erste Zeile des Firmennamens zurück oder legt diese fest.
        /// </summary>
        public string UnternehmenZeile1
        {
            get
            {
                return _unternehmenZeile1;
            }
            set
            {
                // This is the same change check as the other setters with the operands swapped,
                // which gives the same result because string equality is symmetric.
                if (value == _unternehmenZeile1)
                {
                    return;
                }

                _unternehmenZeile1 = value;
                OnPropertyChanged("UnternehmenZeile1");
            }
        }

        /// <summary>
        /// Gibt die zweite Zeile des Firmennamens zurück oder legt diese fest.
        /// </summary>
        public string UnternehmenZeile2
        {
            get
            {
                return _unternehmenZeile2;
            }
            set
            {
                if (value == _unternehmenZeile2)
                {
                    return;
                }

                _unternehmenZeile2 = value;
                OnPropertyChanged("UnternehmenZeile2");
            }
        }
        #endregion

    }
}

/*
 * Extends an address model with a salutation, first and last name, two company lines and phone,
 * fax, mobile and e-mail details. Each setter returns early on an unchanged value; otherwise it
 * stores the value and calls OnPropertyChanged with the property's name. HasData widens the base
 * check to these fields, and a read-only full name joins first and last name.
 */
namespace Talrovel.Common.ProjectData.Model
{
    /// <summary>
    /// Kontaktdaten builds up on an address.
    /// </summary>
    public class Kontaktdaten : Adresse
    {
        /// <summary>
        /// These two start as null while the other fields start empty, so their getters return null
        /// until set; the IsNullOrEmpty checks in HasData treat both states as no data.
        /// </summary>
        private string _unternehmenZeile1;
        private string _unternehmenZeile2;

        private string _anrede = string.Empty;
        private string _eMail = string.Empty;
        private string _mobil = string.Empty;
        private string _name = string.Empty;
        private string _telefax = string.Empty;
        private string _telefon = string.Empty;
        private string _vorname = string.Empty;

        /// <summary>
        /// True when the base reports data or any of the nine fields here is neither null nor
        /// empty; a value made only of spaces still counts as data.
        /// </summary>
        public override bool HasData =>
          base.HasData
          || !string.IsNullOrEmpty(_anrede)
          || !string.IsNullOrEmpty(_eMail)
          || !string.IsNullOrEmpty(_mobil)
          || !string.IsNullOrEmpty(_name)
          || !string.IsNullOrEmpty(_telefax)
          || !string.IsNullOrEmpty(_telefon)
          || !string.IsNullOrEmpty(_unternehmenZeile1)
          || !string.IsNullOrEmpty(_unternehmenZeile2)
          || !string.IsNullOrEmpty(_vorname);

        public string Anrede
        {
            get => _anrede;
            set
            {
                // The early return uses ordinal string equality and keeps OnPropertyChanged from
                // firing when the value is the same, including null assigned over null.
                if (_anrede == value) return;
                _anrede = value;
                OnPropertyChanged(nameof(Anrede));
            }
        }

        public string EMail
        {
            get => _eMail;
            set
            {
                if (_eMail == value) return;
                _eMail = value;
                OnPropertyChanged(nameof(EMail));
            }
        }

        public string Mobil
        {
            get => _mobil;
            set
            {
                if (_mobil == value) return;
                _mobil = value;
                OnPropertyChanged(nameof(Mobil));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (_name == value) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Telefax
        {
            get => _telefax;
            set
            {
                if (_telefax == value) return;
                _telefax = value;
                OnPropertyChanged(nameof(Telefax));
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (_telefon == value) return;
                _telefon = value;
                OnPropertyChanged(nameof(Telefon));
            }
        }

        public string UnternehmenZeile1
        {
            get => _unternehmenZeile1;
            set
            {
                if (value == _unternehmenZeile1) return;
                _unternehmenZeile1 = value;
                OnPropertyChanged(nameof(UnternehmenZeile1));
            }
        }

        public string UnternehmenZeile2
        {
            get => _unternehmenZeile2;
            set
            {
                if (value == _unternehmenZeile2) return;
                _unternehmenZeile2 = value;
                OnPropertyChanged(nameof(UnternehmenZeile2));
            }
        }

        /// <summary>
        /// Null only when both parts are null; otherwise the parts are joined with a space and
        /// trimmed, so Vorname "Anna" with Name null gives "Anna", and the default empty values
        /// give an empty string.
        /// </summary>
        public string VollständigerName => Vorname == null && Name == null ? null : $"{Vorname} {Name}".Trim();

        public string Vorname
        {
            get => _vorname;
            set
            {
                if (_vorname == value) return;
                _vorname = value;
                OnPropertyChanged(nameof(Vorname));
            }
        }
    }
}

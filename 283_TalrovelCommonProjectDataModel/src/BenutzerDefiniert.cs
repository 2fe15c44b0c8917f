/*
 * Holds four free label/value pairs for the cover sheet, each made of Bezeichner n and Wert n.
 * Every setter skips equal values using a by-value string comparison and otherwise raises
 * PropertyChanged with its own name. A listener therefore sees exactly one event per real edit and
 * none for reassigning the same text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.ProjectData.Model
{
    public class BenutzerDefiniert : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// All eight fields start as null, so assigning null to a field that was never set counts
        /// as no change and raises nothing.
        /// </summary>
        private string _bezeichner1;

        public string Bezeichner1
        {
            get { return _bezeichner1; }
            set
            {
                // The comparison is by string content, so assigning a different string instance
                // with the same characters raises no event.
                if (value == _bezeichner1)
                {
                    return;
                }
                _bezeichner1 = value;
                OnPropertyChanged(nameof(Bezeichner1));
            }
        }

        /// <summary>
        /// Wert1 belongs to Bezeichner1 only by its number; nothing here links or checks the two,
        /// so a value can be set without a label and the reverse.
        /// </summary>
        private string _wert1;

        public string Wert1
        {
            get { return _wert1; }
            set
            {
                if (value == _wert1)
                {
                    return;
                }
                _wert1 = value;
                OnPropertyChanged(nameof(Wert1));
            }
        }

        private string _bezeichner2;

        public string Bezeichner2
        {
            get { return _bezeichner2; }
            set
            {
                if (value == _bezeichner2)
                {
                    return;
                }
                _bezeichner2 = value;
                OnPropertyChanged(nameof(Bezeichner2));
            }
        }

        private string _wert2;

        public string Wert2
        {
            get { return _wert2; }
            set
            {
                if (value == _wert2)
                {
                    return;
                }
                _wert2 = value;
                OnPropertyChanged(nameof(Wert2));
            }
        }

        private string _bezeichner3;

        public string Bezeichner3
        {
            get { return _bezeichner3; }
            set
            {
                if (value == _bezeichner3)
                {
                    return;
                }
                _bezeichner3 = value;
                OnPropertyChanged(nameof(Bezeichner3));
            }
        }

        private string _wert3;

        public string Wert3
        {
            get { return _wert3; }
            set
            {
                if (value == _wert3)
                {
                    return;
                }
                _wert3 = value;
                OnPropertyChanged(nameof(Wert3));
            }
        }

        private string _bezeichner4;

        public string Bezeichner4
        {
            get { return _bezeichner4; }
            set
            {
                if (value == _bezeichner4)
                {
                    return;
                }
                _bezeichner4 = value;
                OnPropertyChanged(nameof(Bezeichner4));
            }
        }

        private string _wert4;

        public string Wert4
        {
            get { return _wert4; }
            set
            {
                if (value == _wert4)
                {
                    return;
                }
                _wert4 = value;
                OnPropertyChanged(nameof(Wert4));
            }
        }

        /// <summary>
        /// Virtual, so a derived class can take part in every notification; each setter passes its
        /// name explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

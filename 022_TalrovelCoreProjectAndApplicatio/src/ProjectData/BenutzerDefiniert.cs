/*
 * Provides four free label/value pairs for project data that the fixed fields do not cover. Each
 * BezeichnerN names what the matching WertN holds, but the code does not link them, so a value may
 * exist without a label and the reverse. All eight setters skip unchanged values and raise
 * PropertyChanged, which an owning object can forward.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public class BenutzerDefiniert : INotifyPropertyChanged
    {
        /// <summary>
        /// Pair 1: Bezeichner1 labels Wert1; pairs 2 to 4 repeat the same shape.
        /// </summary>
        public string? Bezeichner1
        {
            get => _bezeichner1;
            set
            {
                // Ordinal comparison: setting the same text again raises nothing, while switching
                // between null and empty does raise, because null and empty differ.
                if (value == _bezeichner1)
                {
                    return;
                }

                _bezeichner1 = value;
                // No argument is passed, so CallerMemberName fills in "Bezeichner1"; the name
                // stays right when a setter is copied for another pair.
                OnPropertyChanged();
            }
        }

        public string? Wert1
        {
            get => _wert1;
            set
            {
                if (value == _wert1)
                {
                    return;
                }

                _wert1 = value;
                OnPropertyChanged();
            }
        }

        public string? Bezeichner2
        {
            get => _bezeichner2;
            set
            {
                if (value == _bezeichner2)
                {
                    return;
                }

                _bezeichner2 = value;
                OnPropertyChanged();
            }
        }

        public string? Wert2
        {
            get => _wert2;
            set
            {
                if (value == _wert2)
                {
                    return;
                }

                _wert2 = value;
                OnPropertyChanged();
            }
        }

        public string? Bezeichner3
        {
            get => _bezeichner3;
            set
            {
                if (value == _bezeichner3)
                {
                    return;
                }

                _bezeichner3 = value;
                OnPropertyChanged();
            }
        }

        public string? Wert3
        {
            get => _wert3;
            set
            {
                if (value == _wert3)
                {
                    return;
                }

                _wert3 = value;
                OnPropertyChanged();
            }
        }

        public string? Bezeichner4
        {
            get => _bezeichner4;
            set
            {
                if (value == _bezeichner4)
                {
                    return;
                }

                _bezeichner4 = value;
                OnPropertyChanged();
            }
        }

        public string? Wert4
        {
            get => _wert4;
            set
            {
                if (value == _wert4)
                {
                    return;
                }

                _wert4 = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All eight fields default to null, unlike the empty strings in Adresse, so readers must
        /// expect null for unused pairs.
        /// </summary>
        private string? _bezeichner1;

        private string? _wert4;

        private string? _bezeichner4;

        private string? _wert3;

        private string? _bezeichner3;

        private string? _wert2;

        private string? _bezeichner2;

        private string? _wert1;

        /// <summary>
        /// Virtual, so a subclass can hook into or change how changes are announced.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

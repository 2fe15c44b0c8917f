/*
 * Holds the demand index a user edits and keeps its computed DIN 4708 profile in step. Every
 * change of Bedarfskennzahl recomputes Entnahmen through BedarfsermittlungNachDin4708 before
 * PropertyChanged fires, so listeners read a fresh profile. Validation messages are delegated to
 * PropertyValidator.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708
{
    public class BedarfsprofilNachDin4708 : INotifyPropertyChanged, IDataErrorInfo
    {
        private double _bedarfskennzahl;

        public BedarfsprofilNachDin4708()
        {
            // Changing the field from 0 to 1 runs the setter, so Entnahmen is already computed
            // when construction ends.
            Bedarfskennzahl = 1;
            PropertyValidator = new PropertyValidator(this);
            Gebäude = new Bedarfskennzahl.Gebäude();
        }

        /// <summary>
        /// The setter does not check this range. It computes a profile for any value, and the
        /// limits are reported only through the IDataErrorInfo members.
        /// </summary>
        [Required(ErrorMessage = "Das Feld 'Bedarfskennzahl' wird benötigt.")]
        [Range(1, 300, ErrorMessage = "Die Bedarfskennzahl muss zwischen 1 und 300 liegen.")]
        public double Bedarfskennzahl
        {
            get { return _bedarfskennzahl; }
            set
            {
                if (_bedarfskennzahl != value)
                {
                    _bedarfskennzahl = value;
                    Entnahmen = ErmittleBedarfNachDin4708();
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Not serialized. After loading, it comes from the setter when the stored index differs
        /// from 1; otherwise it comes from the constructor.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public BedarfNachDin4708 Entnahmen { get; set; }

        public Bedarfskennzahl.Gebäude Gebäude { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; set; }

        [Browsable(false)]
        public string Error
        {
            get { return PropertyValidator.Error; }
        }

        public string this[string columnName]
        {
            get { return PropertyValidator.Validate(columnName); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public BedarfNachDin4708 ErmittleBedarfNachDin4708()
        {
            BedarfsermittlungNachDin4708 serv = new BedarfsermittlungNachDin4708();
            return serv.ErmittleBedarfsprofil(Bedarfskennzahl);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

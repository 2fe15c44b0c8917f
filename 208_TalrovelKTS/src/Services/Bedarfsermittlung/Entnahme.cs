/*
 * A single draw of hot water: a time window within one day, a flow rate, and an on/off flag.
 * Setters raise PropertyChanged only on a real change, so bound views refresh without loops.
 * Validation runs in two stages: first the class's own ValidateProperty rules, which subclasses
 * extend, then the attribute-based PropertyValidator. The tick properties carry the times through
 * XML, because TimeSpan itself is excluded there. GetLeistung turns the flow into heating power
 * and yields zero when the draw is disabled.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class Entnahme : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// New draws start enabled, so they count in GetLeistung until switched off.
        /// </summary>
        private bool _isEnabled = true;
        private TimeSpan _uhrzeitBis;
        private TimeSpan _uhrzeitVon;
        private Volumenstrom _volumenstrom;

        public Entnahme()
        {
            PropertyValidator = new PropertyValidator(this);
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; set; }

        [XmlIgnore]
        [Required(ErrorMessage = "Das Feld 'UhrzeitBis' wird benötigt.")]
        [Range(typeof (TimeSpan), "00:00:00", "23:59:59")]
        public TimeSpan UhrzeitBis
        {
            get { return _uhrzeitBis; }
            set
            {
                if (value != _uhrzeitBis)
                {
                    _uhrzeitBis = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// TimeSpan is marked XmlIgnore, so the XML element "UhrzeitBis" stores the raw ticks
        /// instead.
        /// </summary>
        [XmlElement("UhrzeitBis")]
        public long UhrzeitBisTicks
        {
            get { return _uhrzeitBis.Ticks; }
            // Deserialising writes the field directly: no notification, and no check against
            // UhrzeitVon.
            set { _uhrzeitBis = new TimeSpan(value); }
        }

        [XmlIgnore]
        [Required(ErrorMessage = "Das Feld 'UhrzeitVon' wird benötigt.")]
        [Range(typeof (TimeSpan), "00:00:00", "23:59:59")]
        public TimeSpan UhrzeitVon
        {
            get { return _uhrzeitVon; }
            set
            {
                if (value != _uhrzeitVon)
                {
                    _uhrzeitVon = value;
                    OnPropertyChanged();
                    // Keeps Von ≤ Bis. For example, Von set to 10:00 while Bis is 09:00 moves Bis
                    // to 10:00 through its setter, which raises its own notification. Because of
                    // this, callers set Von before Bis.
                    if (_uhrzeitVon > _uhrzeitBis)
                    {
                        UhrzeitBis = _uhrzeitVon;
                    }
                }
            }
        }

        [XmlElement("UhrzeitVon")]
        public long UhrzeitVonTicks
        {
            get { return _uhrzeitVon.Ticks; }
            // Like UhrzeitBisTicks, this bypasses the setter, so the Von > Bis adjustment doesn't
            // run on load.
            set { _uhrzeitVon = new TimeSpan(value); }
        }

        [Range(typeof (Volumenstrom), "0", "1E6", ErrorMessage = "Geben Sie einen Wert größer 0 ein.")]
        [Required(ErrorMessage = "Das Feld 'Volumenstrom' wird benötigt.")]
        public Volumenstrom Volumenstrom
        {
            get { return _volumenstrom; }
            set
            {
                if (value != _volumenstrom)
                {
                    _volumenstrom = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Sets the flow without raising PropertyChanged. Callers that update many entries use it
        /// and send one notification for the whole collection afterwards.
        /// </summary>
        public void SetVolumenstromQuite(Volumenstrom volumenstrom)
        {
            _volumenstrom = volumenstrom;
        }

        [IgnoreDataMember]
        [Browsable(false)]
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// A nonempty error from ValidateProperty wins. Only when it returns empty does the
        /// attribute-based validator decide.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string error = ValidateProperty(columnName);
                if (!String.IsNullOrEmpty(error))
                {
                    return error;
                }
                return PropertyValidator.Validate(columnName);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual Leistung GetLeistung(Temperatur temperaturKw, Temperatur temperaturWw)
        {
            // A disabled draw contributes zero watts regardless of its flow. Otherwise, the flow
            // of water is converted to power between the two given temperatures.
            return IsEnabled
                ? Wasser.Fluid.ConvertVolumenstromToLeistung(Volumenstrom, temperaturKw, temperaturWw)
                : Leistung.FromWatt(0);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual string ValidateProperty(string columnName)
        {
            // Only the Bis column reports the ordering error, and it also marks the validator
            // invalid. Equal times pass.
            if (columnName == "UhrzeitBis" && UhrzeitBis < UhrzeitVon)
            {
                PropertyValidator.IsValid = false;
                return "UhrzeitBis muss größer sein als UhrzeitVon";
            }
            return string.Empty;
        }
    }
}

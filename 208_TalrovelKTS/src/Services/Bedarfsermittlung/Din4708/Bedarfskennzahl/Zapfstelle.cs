/*
 * Describes one tap type within a flat: the number of taps, a KurzZeichen whose numeric enum value
 * serves as the per-tap demand, and two totals filled in by BedarfskennzahlBerechnungsService.
 * Each setter raises PropertyChanged only on a real change, and Wohnung relays that upward. Only
 * the count, the code and the remark are serialized. The derived values are rebuilt by the
 * service.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class Zapfstelle : INotifyPropertyChanged, IDataErrorInfo 
    {
        private string _bemerkungZapfstelle;
        private double _gesamtZapfstellenBedarf;
        private double _gesamtZapfstellenBedarfProBelegung;
        private KurzZeichenTyp _kurzZeichen;
        private int _lfdZapfstellenNr;
        private int _zapfstellenBedarf;
        private double _zapfstellenZahl;

        public Zapfstelle()
        {
            ZapfstellenZahl = 1;
            KurzZeichen = KurzZeichenTyp.NB1;
            LfdZapfstellenNr = 1;

            PropertyValidator = new PropertyValidator(this);
        }

        /// <summary>
        /// Runs the parameterless constructor first, then overwrites its defaults. The remark
        /// defaults to an empty string rather than null.
        /// </summary>
        public Zapfstelle(double zapfstellenZahl, KurzZeichenTyp kurzZeichen, string bemerkungZapfstelle = "") : this()
        {
            ZapfstellenZahl = zapfstellenZahl;
            KurzZeichen = kurzZeichen;
            BemerkungZapfstelle = bemerkungZapfstelle;
        }

        public string BemerkungZapfstelle
        {
            get { return _bemerkungZapfstelle; }
            set
            {
                if (value != _bemerkungZapfstelle)
                {
                    _bemerkungZapfstelle = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Set by BerechneWohnung to GesamtZapfstellenBedarfProBelegung times the flat's product of
        /// flat count and occupancy, e.g. 400 × 8.1 = 3240. It is zero after loading until that
        /// method runs again.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double GesamtZapfstellenBedarf
        {
            get { return _gesamtZapfstellenBedarf; }
            set
            {
                if (value != _gesamtZapfstellenBedarf)
                {
                    _gesamtZapfstellenBedarf = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// ZapfstellenZahl times ZapfstellenBedarf, e.g. 2 taps of demand 200 give 400.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double GesamtZapfstellenBedarfProBelegung
        {
            get { return _gesamtZapfstellenBedarfProBelegung; }
            set
            {
                if (value != _gesamtZapfstellenBedarfProBelegung)
                {
                    _gesamtZapfstellenBedarfProBelegung = value;
                    OnPropertyChanged();
                }
            }
        }

        public KurzZeichenTyp KurzZeichen
        {
            get { return _kurzZeichen; }
            set
            {
                if (_kurzZeichen != value)
                {
                    _kurzZeichen = value;
                    OnPropertyChanged();
                    // The enum's integer value is taken as the demand after the KurzZeichen event
                    // is raised, so listeners see two events for one change.
                    ZapfstellenBedarf = (int) _kurzZeichen;
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public int LfdZapfstellenNr
        {
            get { return _lfdZapfstellenNr; }
            set
            {
                if (_lfdZapfstellenNr != value)
                {
                    _lfdZapfstellenNr = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public int ZapfstellenBedarf
        {
            get { return _zapfstellenBedarf; }
            set
            {
                if (value != _zapfstellenBedarf)
                {
                    _zapfstellenBedarf = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// A double, so fractional counts such as 0.1 are allowed; the setter itself accepts any
        /// value.
        /// </summary>
        [Range(0.1, 100, ErrorMessage = "Die Zapfstellenzahl muss zwischen 0.1 und 100 liegen.")]
        public double ZapfstellenZahl
        {
            get { return _zapfstellenZahl; }
            set
            {
                if (_zapfstellenZahl != value)
                {
                    _zapfstellenZahl = value;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string Error
        {
            get { return PropertyValidator.Error; }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string this[string columnName]
        {
            // Always returns an empty string, so this indexer never reports a per-column message.
            get { return string.Empty; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this without an
        /// argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

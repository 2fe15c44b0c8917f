/*
 * Base class for a day's hot-water demand profile: a named, observable collection of withdrawals
 * that can be placed on a Summenlinie or rebuilt from a per-minute power array. The Entnahmen
 * setter and the collection handler keep a PropertyChanged subscription on every contained
 * withdrawal. Editing, adding, removing or replacing any of them therefore raises PropertyChanged
 * for Entnahmen. IDataErrorInfo validation goes to a PropertyValidator created per instance;
 * subclasses supply a short technical description and may change the power factor and default
 * hot-water temperature.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using DataAnnotationsExtensions;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Ui.Wpf.Validation;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    /// <summary>
    /// Registers both withdrawal types for XmlSerializer and data-contract serialization of
    /// Entnahmen.
    /// </summary>
    [XmlInclude(typeof(Entnahme))]
    [XmlInclude(typeof(ZusätzlicheEntnahme))]
    [KnownType(typeof(Entnahme))]
    [KnownType(typeof(ZusätzlicheEntnahme))]
    public abstract class Bedarfsprofil : INotifyPropertyChanged, IDataErrorInfo
    {
        private string _beschreibung;

        private ObservableCollection<Entnahme> _entnahmen;

        private string _name;

        protected Bedarfsprofil()
        {
            // The collection is assigned through the property so it gets subscribed; nothing
            // listens yet, so the change event it raises reaches no one.
            Entnahmen = new ObservableCollection<Entnahme>();
            PropertyValidator = new PropertyValidator(this);
        }

        public string Beschreibung
        {
            get
            {
                return _beschreibung;
            }

            set
            {
                if (_beschreibung != value)
                {
                    _beschreibung = value;
                    OnPropertyChanged();
                }
            }
        }

        public virtual ObservableCollection<Entnahme> Entnahmen
        {
            get
            {
                return _entnahmen;
            }

            set
            {
                // Handlers are detached from the old collection and its items before the swap, so
                // a replaced collection stops forwarding changes; null is accepted on either side.
                if (_entnahmen != null)
                {
                    _entnahmen.CollectionChanged -= Entnahmen_CollectionChanged;
                    foreach (var entnahme in _entnahmen.OfType<Entnahme>())
                    {
                        entnahme.PropertyChanged -= OnEntnahmeOnPropertyChanged;
                    }
                }

                _entnahmen = value;

                if (_entnahmen != null)
                {
                    _entnahmen.CollectionChanged += Entnahmen_CollectionChanged;
                    foreach (var entnahme in _entnahmen.OfType<Entnahme>())
                    {
                        entnahme.PropertyChanged += OnEntnahmeOnPropertyChanged;
                    }
                }

                OnEntnahmenChanged();
            }
        }

        /// <summary>
        /// Any property change of a single withdrawal is reported as a change of Entnahmen as a
        /// whole.
        /// </summary>
        private void OnEntnahmeOnPropertyChanged(object sender2, PropertyChangedEventArgs e2)
        {
            OnEntnahmenChanged();
        }

        [Required(ErrorMessage = "Bitte geben Sie eine Bezeichnung für das Bedarfsprofil an.")]
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Unlike Beschreibung, this notification fires even when the value is unchanged.
                _name = value;
                OnPropertyChanged();
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public PropertyValidator PropertyValidator { get; private set; }

        public string this[string columnName] => PropertyValidator.Validate(columnName);

        /// <summary>
        /// Never null; a missing Name yields an empty string.
        /// </summary>
        public virtual string EindeutigerName => Name ?? "";

        [Browsable(false)]
        public string Error => null;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract string TechnischeKurzBeschreibung { get; }

        public void AddToSummenlinie(Summenlinie summenlinie, Temperatur kaltwasserTemperatur, Temperatur warmwasserTemperatur)
        {
            // Adds on top of what the curve already holds, converting each withdrawal to power at
            // the given temperatures and scaling it by GetLeistungsFaktor.
            foreach (var entnahme in Entnahmen)
            {
                var entnahmeLeistung = entnahme.GetLeistung(kaltwasserTemperatur, warmwasserTemperatur);
                summenlinie.EntnehmeLeistung(entnahme.UhrzeitVon, entnahme.UhrzeitBis, entnahmeLeistung, GetLeistungsFaktor());
            }
        }

        public virtual Temperatur GetDefaultWarmwasserTemperatur() => BerechnungsOptionen.DefaultWarmwasserTemperatur;

        public virtual Leistung[] GetEntnahmenAsLeistungsArray()
        {
            // A new curve per call, so the returned array holds only this profile's withdrawals at
            // the default temperatures.
            var summenlinie = new Summenlinie();
            AddToSummenlinie(summenlinie, BerechnungsOptionen.DefaultKaltwasserTemperatur, GetDefaultWarmwasserTemperatur());
            return summenlinie.EntnommeneLeistung;
        }

        public void SetEntnahmenFromLeistungsArray(double[] leistung)
        {
            var entnahmen = new ObservableCollection<Entnahme>();
            // Expects at least 1440 values in kW, one per minute; a shorter array throws and extra
            // values are ignored.
            for (var i = 0; i < Summenlinie.AnzahlIntervalleProTag; i++)
            {
                // Converts with BerechnungsOptionen.DefaultWarmwasserTemperatur directly, not with
                // the virtual GetDefaultWarmwasserTemperatur.
                var volumenstrom = Talrovel.Common.Physics.Fluids.Wasser.Fluid.ConvertLeistungToVolumenstrom(Leistung.FromKW(leistung[i]), BerechnungsOptionen.DefaultKaltwasserTemperatur,
                    BerechnungsOptionen.DefaultWarmwasserTemperatur);
                entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromMinutes(i), UhrzeitBis = TimeSpan.FromMinutes(i + 1), Volumenstrom = volumenstrom });
            }

            // One assignment through the setter rewires the handlers and raises a single change
            // notification.
            Entnahmen = entnahmen;
        }

        protected virtual double GetLeistungsFaktor() => 1.0;

        protected void OnEntnahmenChanged()
        {
            OnPropertyChanged(nameof(Entnahmen));
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Entnahmen_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Keeps item subscriptions in step with the collection, so added items are observed
            // and removed ones are released.
            if (e.OldItems != null)
            {
                foreach (var entnahme in e.OldItems.OfType<Entnahme>())
                {
                    entnahme.PropertyChanged -= OnEntnahmeOnPropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (var entnahme in e.NewItems.OfType<Entnahme>())
                {
                    entnahme.PropertyChanged += OnEntnahmeOnPropertyChanged;
                }
            }

            OnEntnahmenChanged();
        }
    }
}

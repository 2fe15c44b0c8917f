/*
 * Holds the room options for installation: two installation areas, ceiling height, access width
 * and flags for the size and access checks. Changes inside either nested area are passed on as a
 * change of the corresponding property, so a single listener on this object sees every edit.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.KTS.Services.Berechnung
{
    public class TechnikZentraleOptionen : INotifyPropertyChanged
    {
        private Aufstellfläche _aufstellflächeThermoBox;
        private Aufstellfläche _aufstellflächeThermoTank;
        private Länge _deckenHöhe;
        private bool _istAufstellmaßValidierungThermoBoxEnabled;
        private bool _istAufstellmaßValidierungThermoTankEnabled;
        private bool _istZugangsValidierungThermoTankEnabled;
        private Länge _zugangsBreite;

        /// <summary>
        /// The areas are assigned through their setters so that the forwarding subscriptions are
        /// set up from the start.
        /// </summary>
        public TechnikZentraleOptionen()
        {
            AufstellflächeThermoTank = new Aufstellfläche();
            AufstellflächeThermoBox = new Aufstellfläche();
        }

        public Aufstellfläche AufstellflächeThermoBox
        {
            get { return _aufstellflächeThermoBox; }
            set
            {
                // The comparison is by reference. Assigning a new instance does not itself raise
                // PropertyChanged; only later edits inside that area do.
                if (value != _aufstellflächeThermoBox)
                {
                    if (_aufstellflächeThermoBox != null) _aufstellflächeThermoBox.PropertyChanged -= OnAufstellflächeThermoBoxChanged;
                    _aufstellflächeThermoBox = value;
                    // The forwarding handler passes the name AufstellflächeThermoBox, so a change
                    // of width or length is reported under that name.
                    AufstellflächeThermoBox.PropertyChanged += OnAufstellflächeThermoBoxChanged;
                }
            }
        }

        public Aufstellfläche AufstellflächeThermoTank
        {
            get { return _aufstellflächeThermoTank; }
            set
            {
                if (value != _aufstellflächeThermoTank)
                {
                    if (_aufstellflächeThermoTank != null) _aufstellflächeThermoTank.PropertyChanged -= OnAufstellflächeThermoTankChanged;
                    _aufstellflächeThermoTank = value;
                    // Same forwarding as for the ThermoBox area, reported under
                    // AufstellflächeThermoTank.
                    AufstellflächeThermoTank.PropertyChanged += OnAufstellflächeThermoTankChanged;
                }
            }
        }

        public Länge DeckenHöhe
        {
            get { return _deckenHöhe; }
            set
            {
                // Length values are compared with Equals, so setting an equal length raises no
                // notification.
                if (!value.Equals(_deckenHöhe))
                {
                    _deckenHöhe = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IstAufstellmaßValidierungThermoBoxEnabled
        {
            get { return _istAufstellmaßValidierungThermoBoxEnabled; }
            set
            {
                if (_istAufstellmaßValidierungThermoBoxEnabled != value)
                {
                    _istAufstellmaßValidierungThermoBoxEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IstAufstellmaßValidierungThermoTankEnabled
        {
            get { return _istAufstellmaßValidierungThermoTankEnabled; }
            set
            {
                if (_istAufstellmaßValidierungThermoTankEnabled != value)
                {
                    _istAufstellmaßValidierungThermoTankEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IstZugangsValidierungThermoTankEnabled
        {
            get { return _istZugangsValidierungThermoTankEnabled; }
            set
            {
                if (_istZugangsValidierungThermoTankEnabled != value)
                {
                    _istZugangsValidierungThermoTankEnabled = value;
                    OnPropertyChanged();
                }
            }
        }

        public Länge ZugangsBreite
        {
            get { return _zugangsBreite; }
            set
            {
                // Unlike the other setters, this one notifies on every assignment, even when the
                // value is the same.
                _zugangsBreite = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnAufstellflächeThermoBoxChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(AufstellflächeThermoBox));
        }

        private void OnAufstellflächeThermoTankChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(AufstellflächeThermoTank));
        }
    }
}

/*
 * Holds the features of the double-connection fitting: one set per valve for its draw-off point
 * and one shared set of flushing-valve features. Each setter moves a PropertyChanged handler from
 * the old child to the new one, so a change inside any child raises PropertyChanged on this
 * object. The constructor fills all three children, so the getters return non-null values unless a
 * caller assigns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil
{
    /// <summary>
    /// Merkmale eines Entnahmespülventils mit Doppelanschluss
    /// </summary>
    [Serializable]
    public class EntnahmeSpülventilMitDoppelAnschlussMerkmale : VerbraucherMerkmale
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public EntnahmeSpülventilMitDoppelAnschlussMerkmale()
        {
            EntnahmeSpülventilMerkmale1 = new EntnahmeSpülventilMerkmale();
            EntnahmeSpülventilMerkmale2 = new EntnahmeSpülventilMerkmale();
            SpülventilMerkmale = new SpülventilMerkmale();
        }

        /// <summary>
        /// Backing field; assign through the property so the handler moves with the value.
        /// </summary>
        private EntnahmeSpülventilMerkmale _entnahmeSpülventilMerkmale1;

        /// <summary>
        /// Merkmale des ersten Entnahmespülventils
        /// </summary>
        [UserValueProperty]
        public EntnahmeSpülventilMerkmale EntnahmeSpülventilMerkmale1
        {
            get { return _entnahmeSpülventilMerkmale1; }
            // Removing the handler before adding it keeps a reassignment of the same object from
            // stacking handlers; null on either side is skipped.
            set
            {
                // eigenen PropertyChanged-Handler entfernen
                if (_entnahmeSpülventilMerkmale1 != null)
                    _entnahmeSpülventilMerkmale1.PropertyChanged -= OnMerkmalePropertyChanged;
                _entnahmeSpülventilMerkmale1 = value;
                // eigenen PropertyChanged-Handler anmelden
                if (_entnahmeSpülventilMerkmale1 != null)
                    _entnahmeSpülventilMerkmale1.PropertyChanged += OnMerkmalePropertyChanged;
            }
        }

        private EntnahmeSpülventilMerkmale _entnahmeSpülventilMerkmale2;

        /// <summary>
        /// Merkmale des zweiten Entnahmespülventils
        /// </summary>
        [UserValueProperty]
        public EntnahmeSpülventilMerkmale EntnahmeSpülventilMerkmale2
        {
            get { return _entnahmeSpülventilMerkmale2; }
            // Same unsubscribe-then-subscribe order as for the first valve.
            set
            {
                // eigenen PropertyChanged-Handler entfernen
                if (_entnahmeSpülventilMerkmale2 != null)
                    _entnahmeSpülventilMerkmale2.PropertyChanged -= OnMerkmalePropertyChanged;
                _entnahmeSpülventilMerkmale2 = value;
                // eigenen PropertyChanged-Handler anmelden
                if (_entnahmeSpülventilMerkmale2 != null)
                    _entnahmeSpülventilMerkmale2.PropertyChanged += OnMerkmalePropertyChanged;
            }
        }

        private SpülventilMerkmale _spülventilMerkmale;

        /// <summary>
        /// Merkmale des Spülventils
        /// </summary>
        [UserValueProperty]
        public SpülventilMerkmale SpülventilMerkmale
        {
            get { return _spülventilMerkmale; }
            // Same handler handling as the valve children, so changes to the shared valve features
            // also surface on this object.
            set
            {
                // eigenen PropertyChanged-Handler entfernen
                if (_spülventilMerkmale != null)
                    _spülventilMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;
                _spülventilMerkmale = value;
                // eigenen PropertyChanged-Handler anmelden
                if (_spülventilMerkmale != null)
                    _spülventilMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
            }
        }

        /// <summary>
        /// Listeners receive the name OnMerkmalePropertyChanged for every child change, not the
        /// name of the child property that changed.
        /// </summary>
        void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }

        /// <summary>
        /// Combines the base entries with those of the first valve's SpülventilMerkmale. The
        /// adapter constructor hands that child the selector for the shared SpülventilMerkmale. The
        /// second valve's entries are not read.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var result = new List<KeyValuePair<string, string>>();
            result.AddRange(base.GetDynamicProperties());
            result.AddRange(EntnahmeSpülventilMerkmale1.SpülventilMerkmale.GetDynamicProperties());
            return result;
        }
    }
}

/*
 * Holds the editable component settings (AusstattungsMusterId, VorwandSystemId and whether
 * material lists use over-measured lengths) and raises PropertyChanged when a setter stores a new
 * value. The converter reads all three into the immutable options.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class
        BauteilEigenschaftenOptionen : INotifyPropertyChanged,
                                       IManufacturerSpecificOptions
    {
        private AusstattungsMusterId _ausstattungsMusterId;

        private string _vorwandSystemId;
        private bool _materialauszugMitÜbermessenenLängen;

        /// <summary>
        /// A new instance starts with the id "Neutral" and the value "Ohne" for VorwandSystemId;
        /// the bool keeps its default, false.
        /// </summary>
        public BauteilEigenschaftenOptionen()
        {
            _ausstattungsMusterId = new AusstattungsMusterId("Neutral");
            _vorwandSystemId = "Ohne";
        }

        public event PropertyChangedEventHandler
            PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so the setters call this
        /// without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged(
            [CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(
                this, new PropertyChangedEventArgs(propertyName));
        }

        public AusstattungsMusterId AusstattungsMusterId
        {
            get => _ausstattungsMusterId;
            set
            {
                // Returning early on an equal value means listeners are not notified when nothing
                // changed.
                if (_ausstattungsMusterId == value) return;
                _ausstattungsMusterId = value;
                OnPropertyChanged();
            }
        }

        public string VorwandSystemId
        {
            get => _vorwandSystemId;
            set
            {
                if (_vorwandSystemId == value) return;
                _vorwandSystemId = value;
                OnPropertyChanged();
            }
        }

        public bool MaterialauszugMitÜbermessenenLängen
        {
            get => _materialauszugMitÜbermessenenLängen;
            set
            {
                if (value == _materialauszugMitÜbermessenenLängen) return;
                _materialauszugMitÜbermessenenLängen = value;
                OnPropertyChanged();
            }
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}

/*
 * Holds limits for heating components: the largest allowed pressure loss of heat meters, the
 * largest flow velocity in heating distributors, and a material-list flag. Field initializers give
 * new instances the shared defaults. Each setter leaves early on an equal value, so notifications
 * fire only on a real change. After loading, OnDeserialize puts the defaults back into any limit
 * that came back as zero.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class HeizungsBauteileOptionenViewModel : ServiceRuleOptions, IDeserializable, IManufacturerSpecificOptions
    {
        private DruckVerlust _maxDruckverlustWärmemengenzähler = HeizungsOptionenDefaults.MaxDruckverlustWärmemengenzähler;
        private Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit _maxFließgeschwindigkeitHeizungsVerteiler = HeizungsOptionenDefaults.MaxFließgeschwindigkeitHeizungsVerteiler;
        private bool _materialauszugMitÜbermessenenLängen;

        /// <summary>
        /// Der größte noch zulässige Druckverlust für Wärmemengenzähler.
        /// </summary>
        public DruckVerlust MaxDruckverlustWärmemengenzähler
        {
            get => _maxDruckverlustWärmemengenzähler;
            set
            {
                // The equality guard stops bound views from getting a notification when the same
                // value is set again.
                if (_maxDruckverlustWärmemengenzähler == value)
                    return;
                _maxDruckverlustWärmemengenzähler = value;
                OnPropertyChanged(nameof(MaxDruckverlustWärmemengenzähler));
            }
        }

        /// <summary>
        /// Die größte Strömungsgeschwindigkeit in Heizungsverteilern
        /// </summary>
        public Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit MaxFließgeschwindigkeitHeizungsVerteiler
        {
            get => _maxFließgeschwindigkeitHeizungsVerteiler;
            set
            {
                if (_maxFließgeschwindigkeitHeizungsVerteiler == value)
                    return;
                _maxFließgeschwindigkeitHeizungsVerteiler = value;
                OnPropertyChanged(nameof(MaxFließgeschwindigkeitHeizungsVerteiler));
            }
        }



        public bool MaterialauszugMitÜbermessenenLängen
        {
            get => _materialauszugMitÜbermessenenLängen;
            // The internal setter means only code in the same assembly can change the flag; other
            // callers can only read it.
            internal set
            {
                if (value == _materialauszugMitÜbermessenenLängen)
                    return;
                _materialauszugMitÜbermessenenLängen = value;
                OnPropertyChanged(nameof(MaterialauszugMitÜbermessenenLängen));
            }
        }

        /// <summary>
        /// Zero counts as "not saved". For example, a project stored before a limit existed loads
        /// it as Zero and gets the default here. A deliberate zero cannot survive a load. The
        /// fields are written directly, so no notifications fire, and the material-list flag keeps
        /// its loaded value.
        /// </summary>
        public void OnDeserialize()
        {
            if (_maxDruckverlustWärmemengenzähler == DruckVerlust.Zero)
                _maxDruckverlustWärmemengenzähler = HeizungsOptionenDefaults.MaxDruckverlustWärmemengenzähler;
            if (_maxFließgeschwindigkeitHeizungsVerteiler == Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit.Zero)
                _maxFließgeschwindigkeitHeizungsVerteiler = HeizungsOptionenDefaults.MaxFließgeschwindigkeitHeizungsVerteiler;
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}

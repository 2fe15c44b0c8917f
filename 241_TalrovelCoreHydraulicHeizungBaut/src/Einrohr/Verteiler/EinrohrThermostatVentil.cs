/*
 * Models an Einrohr valve that also carries a thermostat head and reports that head as an
 * accessory. The constructor installs an EinrohrThermostatVentilMerkmale as the valve's Merkmale,
 * and the typed Merkmale property casts base.Merkmale back to that type. The fixed Datanorm link
 * and product-sequence id for the head are only passed through to that Merkmale object, which
 * stores and persists them. The chosen head itself lives in a field on the valve and is turned
 * into the accessory list on each read.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler
{
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
    using Talrovel.Common.Domaintypes;
    using System;
    using System.Runtime.Serialization;
    using Properties = Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources;

    /// <summary>
    ///     Thermostatventil in Einrohr-Stranganbindung
    /// </summary>
    /// <seealso cref="Einrohr.Verteiler.EinrohrVentil" />
    /// <seealso cref="Einbauteile.IHatThermostatKopf" />
    [Serializable]
    [BauteilRegistration]
    [ComponentKindAttribute(componentTrade.hvac, componentKind.Thermostatic_Valve_Zone)]
    public class EinrohrThermostatVentil :
        EinrohrVentil,
        IHatThermostatKopf,
        IBauteilMitZubehör
    {

        #region Props and Fields

        /// <summary>
        /// Chosen thermostat head, held on the valve rather than in Merkmale; Zubehör is built from
        /// this field.
        /// </summary>
        private DatanormLink? _thermostatKopf;

        public override string DisplayName => Properties.EinrohrThermostatVentil_DisplayName;


        public EinrohrThermostatVentilMerkmale Merkmale
        {
            // The cast assumes base.Merkmale holds an EinrohrThermostatVentilMerkmale; any other
            // type assigned through the base would make this getter throw InvalidCastException.
            get => (EinrohrThermostatVentilMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        #endregion

        #region Construction

        public EinrohrThermostatVentil()
        {
            // Replaces the Merkmale the base set, so the typed getter and the pass-through
            // properties below work from construction on.
            Merkmale = new EinrohrThermostatVentilMerkmale();
        }

        #endregion

        #region props and fields

        public DatanormLink? ThermostatKopf
        {
            get => _thermostatKopf;
            set => _thermostatKopf = value;
        }

        /// <summary>
        /// Constant 2.0, independent of the editable Merkmale.RegelDifferenz value;
        /// HatFestgelegteRegelDifferenz reports that the value is fixed.
        /// </summary>
        public double? RegelDifferenz => 2.0;
        public bool HatFestgelegteRegelDifferenz => true;

        // Merkmale merken sich, welcher Produktfolge, DatanormLink beim Beschaffen verwendet wurde
        public DatanormLink? FestgelegterDatanormLinkThermostatKopf
        {
            // Reads and writes go straight to Merkmale, so the value is persisted there and raises
            // its change notification.
            get => Merkmale.FestgelegterDatanormLinkThermostatKopf;
            set => Merkmale.FestgelegterDatanormLinkThermostatKopf = value;
        }
        public string FestgelegteProduktfolgeIdThermostatKopf
        {
            get => Merkmale.FestgelegteProduktfolgeIdThermostatKopf;
            set => Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value;
        }

        /// <summary>
        /// With a head set, the result is one ZubehörLink built from the head and 1; with null it
        /// is an empty array, so this never returns null.
        /// </summary>
        public ZubehörLink[]? Zubehör =>
            _thermostatKopf != null
                ? new[]
                {
                    new ZubehörLink(_thermostatKopf, 1)
                }
                : Array.Empty<ZubehörLink>();
        #endregion
    }

    /// <summary>
    /// Persisted features of the thermostatic valve; every setter stores the value and calls
    /// OnPropertyChanged only when it differs, so assigning the current value raises nothing.
    /// </summary>
    [Serializable]
    public class EinrohrThermostatVentilMerkmale : EinrohrVentilMerkmale
    {
        /// <summary>
        /// Starts at 2, the same value the valve reports as its fixed RegelDifferenz; only this
        /// property carries UserValueProperty.
        /// </summary>
        private double? _regelDifferenz = 2;

        [UserValueProperty]
        public double? RegelDifferenz
        {
            get => _regelDifferenz;
            set
            {
                if (_regelDifferenz != value)
                {
                    _regelDifferenz = value;
                    OnPropertyChanged();
                }
            }
        }

        private DatanormLink? _festgelegterDatanormLinkThermostatKopf;
        private string? _festgelegteProduktfolgeIdThermostatKopf;

        /// <summary>
        /// Unlike RegelDifferenz, this and the product-sequence id are marked DataMember.
        /// </summary>
        [DataMember]
        public virtual DatanormLink? FestgelegterDatanormLinkThermostatKopf
        {
            get => _festgelegterDatanormLinkThermostatKopf;
            set
            {
                if (_festgelegterDatanormLinkThermostatKopf != value)
                {
                    _festgelegterDatanormLinkThermostatKopf = value;
                    OnPropertyChanged();
                }

            }
        }
        [DataMember]
        public string? FestgelegteProduktfolgeIdThermostatKopf
        {
            get => _festgelegteProduktfolgeIdThermostatKopf;
            set
            {
                if (_festgelegteProduktfolgeIdThermostatKopf != value)
                {
                    _festgelegteProduktfolgeIdThermostatKopf = value;
                    OnPropertyChanged();
                }

            }
        }
    }
}

/*
 * Gathers all calculation inputs in one object: heat-source and circulation settings sit beside
 * the four nested option objects and the demand profiles. Each nested object is assigned through a
 * setter that subscribes to its PropertyChanged and re-raises it under the nested property's own
 * name, so one listener here hears changes anywhere below. Init, run from the constructor, creates
 * every collection and nested object and sets the defaults. The circulation values are computed on
 * each read from ZirkulationsProfil and the box hot-water temperature, and fall back to null or
 * zero values while no profile is set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Services.Berechnung
{
    /// <summary>
    ///     Beschreibt die Optionen, die für die Auslegung des KTS verwendet werden können.
    /// </summary>
    [XmlInclude(typeof(ReferenzBedarfsprofil))]
    [XmlInclude(typeof(SonderBedarfsprofil))]
    [XmlInclude(typeof(BedarfsprofilNachDin4708Adapter))]
    [XmlInclude(typeof(BedarfsprofilZusätzlicheEntnahmen))]
    [KnownType(typeof(ReferenzBedarfsprofil))]
    [KnownType(typeof(SonderBedarfsprofil))]
    [KnownType(typeof(BedarfsprofilNachDin4708Adapter))]
    [KnownType(typeof(BedarfsprofilZusätzlicheEntnahmen))]
    public class BerechnungsOptionen : INotifyPropertyChanged
    {
        /// <summary>
        /// Init does not read these fields, so changing them does not alter the defaults of new
        /// instances.
        /// </summary>
        public static readonly Temperatur DefaultKaltwasserTemperatur = Temperatur.FromGradC(10d);
        public static readonly Temperatur DefaultWarmwasserTemperatur = Temperatur.FromGradC(60d);

        public static readonly Temperatur DefaultWarmwasserTemperaturDin4708 =
            Temperatur.FromGradC(45d);

        /// <summary>
        /// Static but not readonly, so an assignment anywhere changes the value seen by every
        /// instance.
        /// </summary>
        public static Temperatur MaximalZulässigeVorlaufTemperaturWäremErzeuger = Temperatur.FromGradC(95d);

        private Leistung? _leistungWärmeErzeuger;

        /// <summary>
        /// The field initializer sets 70 °C and runs before Init, so Init's assignment of the same
        /// 70 °C finds no change and raises nothing.
        /// </summary>
        private Temperatur? _maximaleWärmequellenVorlaufTemperatur =
            Temperatur.FromGradC(70);

        private Temperatur? _maximaleWärmequellenVorlaufTemperaturDesinfektion;

        private Temperatur? _minimalePwhTemperaturBeiSpitzenvolumenstrom;

        private PrimärkreisOptionen _primärkreisOptionen;
        private TechnikZentraleOptionen _technikZentraleOptionen;
        private ThermoBoxOptionen _thermoBoxOptionen;
        private ThermoTankOptionen _thermoTankOptionen;
        private List<Bedarfsprofil> _verbrauchsProfile;
        private int? _solltaktung;
        private bool _erstesDurchrechnenNachBedarfsprofilÄnderung;

        public BerechnungsOptionen()
        {
            // No handler can be attached yet, so none of the events raised during Init reach
            // anyone.
            Init();
        }
        /// <summary>
        ///     Die vom Wärmeerzeuger gelieferte Wärmeleistung
        /// </summary>
        [DataMember]
        public Leistung? LeistungWärmeErzeuger
        {
            get { return _leistungWärmeErzeuger; }
            set
            {
                if (_leistungWärmeErzeuger != value)
                {
                    _leistungWärmeErzeuger = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool ErstesDurchrechnenNachBedarfsprofilÄnderung
        {
            get { return _erstesDurchrechnenNachBedarfsprofilÄnderung; }
            set
            {
                if (_erstesDurchrechnenNachBedarfsprofilÄnderung != value)
                {
                    _erstesDurchrechnenNachBedarfsprofilÄnderung = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public int? Solltaktung
        {
            get { return _solltaktung; }
            set
            {
                if (_solltaktung != value)
                {
                    _solltaktung = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        ///     Die höchst zulässige Vorlauftemperatur des Wärmeerzeugers
        /// </summary>
        [DataMember]
        public Temperatur? MaximaleWärmequellenVorlaufTemperatur
        {
            get { return _maximaleWärmequellenVorlaufTemperatur; }
            set
            {
                if (_maximaleWärmequellenVorlaufTemperatur != value)
                {
                    _maximaleWärmequellenVorlaufTemperatur = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Die Temperatur des Wärmeerzeugers bei Desinfektion
        /// </summary>
        [DataMember]
        public Temperatur? MaximaleWärmequellenVorlaufTemperaturDesinfektion
        {
            get { return _maximaleWärmequellenVorlaufTemperaturDesinfektion; }
            set
            {
                if (_maximaleWärmequellenVorlaufTemperaturDesinfektion != value)
                {
                    _maximaleWärmequellenVorlaufTemperaturDesinfektion = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Die niedrigst zulässige Wärmwassertemperatur der Thermoboxen bei Spitzenvolumenstrom.
        /// </summary>
        [DataMember]
        public Temperatur? MinimalePwhTemperaturBeiSpitzenvolumenstrom
        {
            get { return _minimalePwhTemperaturBeiSpitzenvolumenstrom; }
            set
            {
                if (_minimalePwhTemperaturBeiSpitzenvolumenstrom != value)
                {
                    _minimalePwhTemperaturBeiSpitzenvolumenstrom = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///     Die Optionen für den Primärkreislauf
        /// </summary>
        [DataMember]
        public PrimärkreisOptionen PrimärkreisOptionen
        {
            get { return _primärkreisOptionen; }
            set
            {
                if (_primärkreisOptionen != null) _primärkreisOptionen.PropertyChanged -= OnPrimärkreisOptionenChanged;
                _primärkreisOptionen = value;
                // The forwarding handler passes the name PrimärkreisOptionen, so any nested
                // change is re-raised here as a change of PrimärkreisOptionen. Assigning null
                // throws NullReferenceException at the subscription, and assigning a new object
                // raises no event of its own.
                _primärkreisOptionen.PropertyChanged += OnPrimärkreisOptionenChanged;
            }
        }

        /// <summary>
        ///     Die Optionen für die Technikzentrale
        /// </summary>
        public TechnikZentraleOptionen TechnikZentraleOptionen
        {
            get { return _technikZentraleOptionen; }
            set
            {
                if (_technikZentraleOptionen != null) _technikZentraleOptionen.PropertyChanged -= OnTechnikZentraleOptionenChanged;
                _technikZentraleOptionen = value;
                // Forwards under the name TechnikZentraleOptionen in the same way. Unlike its
                // siblings, this property carries no DataMember attribute.
                _technikZentraleOptionen.PropertyChanged += OnTechnikZentraleOptionenChanged;
            }
        }

        /// <summary>
        ///     Die Optionen für die Thermoboxen
        /// </summary>
        [DataMember]
        public ThermoBoxOptionen ThermoBoxOptionen
        {
            get { return _thermoBoxOptionen; }
            set
            {
                if (_thermoBoxOptionen != null) _thermoBoxOptionen.PropertyChanged -= OnThermoBoxOptionenChanged;
                _thermoBoxOptionen = value;
                // Setting ThermoBoxOptionen.TemperaturPWH, for example, raises TemperaturPWH on
                // the box options and then ThermoBoxOptionen on this object. The original property
                // name is not passed on.
                _thermoBoxOptionen.PropertyChanged += OnThermoBoxOptionenChanged;
            }
        }

        /// <summary>
        ///     Die Optionen für den Thermotank
        /// </summary>
        [DataMember]
        public ThermoTankOptionen ThermoTankOptionen
        {
            get { return _thermoTankOptionen; }
            set
            {
                if (_thermoTankOptionen != null) _thermoTankOptionen.PropertyChanged -= OnThermoTankOptionenChanged;
                _thermoTankOptionen = value;
                // The tank options raise even for same-value tank counts, so this forwarding fires
                // for those as well.
                _thermoTankOptionen.PropertyChanged += OnThermoTankOptionenChanged;
            }
        }

        /// <summary>
        ///     Das Verbrauchsprofil
        /// </summary>
        [DataMember]
        public List<Bedarfsprofil> VerbrauchsProfile
        {
            get { return _verbrauchsProfile; }
            set
            {
                // Compares list references only. Adding or removing profiles in the existing list
                // raises no event here; only assigning a different list does.
                if (_verbrauchsProfile != value)
                {
                    _verbrauchsProfile = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// An auto-property without notification. Item changes are reported by the
        /// ObservableCollection's own CollectionChanged event.
        /// </summary>
        [DataMember]
        public ObservableCollection<Bedarfsprofil> WärmeerzeugerProfile { get; set; }

        /// <summary>
        ///     Das Zirkulationsprofil
        /// </summary>
        public ZirkulationsProfil ZirkulationsProfil { get; set; }

        /// <summary>
        ///     Die Zirkulationskakltemperatur
        /// </summary>
        public Temperatur? PwhCTemperatur
        {
            get
            {
                // With no circulation profile there is no return temperature.
                if (ZirkulationsProfil == null)
                    return null;

                var temperaturPWH = ThermoBoxOptionen.TemperaturPWH;
                // The return temperature is the box hot-water temperature minus the profile's
                // spread, so 60 °C with a 5 K spread gives 55 °C. Throws InvalidOperationException
                // if TemperaturPWH or PwhCSpreizung is null.
                return temperaturPWH.Value - ZirkulationsProfil.PwhCSpreizung.Value;
            }
        }

        /// <summary>
        ///     Die Zirkulationsverlustleistung
        /// </summary>
        public Leistung ZirkulationsSpitzenLeistung
        {
            get
            {
                if (ZirkulationsProfil == null)
                {
                    // Returns Leistung.Zero rather than null, so callers can add the result
                    // without checking.
                    return Leistung.Zero;
                }
                // Computes the power from the circulation volume flow and the two temperatures,
                // passing the lower PwhCTemperatur before TemperaturPWH. ZirkulationsVolumenstrom,
                // PwhCSpreizung and TemperaturPWH must all be set, or a .Value access throws.
                return Wasser.Fluid.ConvertVolumenstromToLeistung(ZirkulationsProfil.ZirkulationsVolumenstrom.Value,
                                                                  PwhCTemperatur.Value,
                                                                  ThermoBoxOptionen.TemperaturPWH.Value);
            }
        }

        /// <summary>
        ///     Der Zirkulationsfluidstrom
        /// </summary>
        public Fluidstrom ZirkulationsFluidstrom
        {
            get
            {
                if (ZirkulationsProfil == null)
                {
                    // Zero flow at Temperatur.Zero means callers always get a stream object.
                    return new Fluidstrom(Wasser.Fluid, Volumenstrom.Zero, Temperatur.Zero);
                }

                // Water flowing at the circulation return temperature from PwhCTemperatur.
                return new Fluidstrom(Wasser.Fluid, ZirkulationsProfil.ZirkulationsVolumenstrom.Value, PwhCTemperatur.Value);
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPrimärkreisOptionenChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(PrimärkreisOptionen));
        }

        private void OnTechnikZentraleOptionenChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(TechnikZentraleOptionen));
        }

        private void OnThermoBoxOptionenChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(ThermoBoxOptionen));
        }

        private void OnThermoTankOptionenChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(ThermoTankOptionen));
        }

        private void Init()
        {
            // Set first so the computed circulation properties start on their null and zero
            // branches.
            ZirkulationsProfil = null;
            VerbrauchsProfile = new List<Bedarfsprofil>();
            WärmeerzeugerProfile = new ObservableCollection<Bedarfsprofil>();
            // Created through the setters, which attach the forwarding handlers. Assigning the
            // fields directly would leave nested changes unreported.
            PrimärkreisOptionen = new PrimärkreisOptionen();
            ThermoTankOptionen = new ThermoTankOptionen();
            ThermoBoxOptionen = new ThermoBoxOptionen();
            TechnikZentraleOptionen = new TechnikZentraleOptionen();
            // Sets fixed defaults of 70 °C flow temperature, 90 °C for disinfection, 45 °C minimum
            // hot water at peak flow, and a Solltaktung of 24.
            MaximaleWärmequellenVorlaufTemperatur = Temperatur.FromGradC(70);
            MaximaleWärmequellenVorlaufTemperaturDesinfektion = Temperatur.FromGradC(90);
            MinimalePwhTemperaturBeiSpitzenvolumenstrom = Temperatur.FromGradC(45);
            Solltaktung = 24;
        }
    }
}

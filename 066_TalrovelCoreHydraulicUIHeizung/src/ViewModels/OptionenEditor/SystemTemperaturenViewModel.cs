/*
 * Edits the supply and return temperatures of a thermal generator and a mixer, for either a
 * heating or a cooling system, and validates how they relate to each other. Each of the four
 * nullable temperatures sits in a private field and has a TemperaturGlobalizer. The globalizer
 * reads the field through a getter delegate and writes it back through the matching Set method,
 * and the bindable string property reads and writes its StringValue. The indexer returns one error
 * text per string property, with opposite ordering rules for heating and cooling. IsValid combines
 * the fluid selection's validity with the validation of all properties.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    /// <summary>
    /// View model behind the system temperature options; its validity also depends on the
    /// FluidAuswahlViewModel passed to the constructor.
    /// </summary>
    public class SystemTemperaturenViewModel : ValidatableViewModel
    {
        #region Fields

        /// <summary>
        /// Generator supply temperature; null means no value has been set yet, which the indexer
        /// reports as required.
        /// </summary>
        private Temperatur? _vorlaufTemperaturThermischerErzeuger;
        private Temperatur? _rücklaufTemperaturThermischerErzeuger;

        /// <summary>
        /// Mixer temperatures, checked against each other and, for supply, against the generator
        /// supply.
        /// </summary>
        private Temperatur? _vorlaufTemperaturMischer;
        private Temperatur? _rücklaufTemperaturMischer;

        /// <summary>
        /// Globalizers created in the constructor, one per temperature field, each bound to that
        /// field's getter and Set method.
        /// </summary>
        private TemperaturGlobalizer _gVorlaufTemperaturThermischerErzeuger;
        private TemperaturGlobalizer _gRücklaufTemperaturThermischerErzeuger;

        private TemperaturGlobalizer _gVorlaufTemperaturMischer;
        private TemperaturGlobalizer _gRücklaufTemperaturMischer;

        #endregion

        #region Properties

        /// <summary>
        /// Fixed at construction; it picks the preset labels, colours, generator name and the
        /// direction of every ordering rule in the indexer.
        /// </summary>
        public bool IstKälteSystem { get; }

        /// <summary>
        /// Preset label for the first generator button, formatted as two temperatures joined by
        /// "/", e.g. 70 °C and 50 °C for heating. A new default globalizer is created on each read,
        /// so the text follows its current formatting.
        /// </summary>
        public string ThermmischerErzeugerButton1
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(6.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(12))
                    : g.GetStringValue(Temperatur.FromGradC(70.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(50));
            }
        }

        /// <summary>
        /// Second generator preset, built like the first: 8/14 for cooling and 60/45 for heating.
        /// </summary>
        public string ThermmischerErzeugerButton2
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(8.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(14))
                    : g.GetStringValue(Temperatur.FromGradC(60.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(45));
            }
        }

        /// <summary>
        /// Third generator preset: 14/20 for cooling and 55/45 for heating.
        /// </summary>
        public string ThermmischerErzeugerButton3
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(14)) + "/" + g.GetStringValue(Temperatur.FromGradC(20))
                    : g.GetStringValue(Temperatur.FromGradC(55.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(45));
            }
        }

        /// <summary>
        /// Mixer presets use the same pattern; in each pair the first value is lower for cooling
        /// and higher for heating, matching the ordering rules in the indexer.
        /// </summary>
        public string MischerButton1
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(10.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(14))
                    : g.GetStringValue(Temperatur.FromGradC(60.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(45));
            }
        }

        public string MischerButton2
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(16.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(18))
                    : g.GetStringValue(Temperatur.FromGradC(45.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(35));
            }
        }

        public string MischerButton3
        {
            get
            {
                var g = new TemperaturGlobalizer();
                return IstKälteSystem
                    ? g.GetStringValue(Temperatur.FromGradC(20.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(21))
                    : g.GetStringValue(Temperatur.FromGradC(35.0)) + "/" + g.GetStringValue(Temperatur.FromGradC(30));
            }
        }

        /// <summary>
        /// Button background colours are returned as strings, because Color.ToString yields the
        /// "#AARRGGBB" form; alpha 255 makes them opaque.
        /// </summary>
        public string BackgroundButton1
            => IstKälteSystem
                   ? System.Windows.Media.Color.FromArgb(255, 86, 156, 244).ToString()
                   : System.Windows.Media.Color.FromArgb(255, 255, 160, 122).ToString();

        /// <summary>
        /// The cooling colours share red and green values and differ only in blue; the heating
        /// colours vary in green and blue.
        /// </summary>
        public string BackgroundButton2
            => IstKälteSystem
                   ? System.Windows.Media.Color.FromArgb(255, 86, 156, 214).ToString()
                   : System.Windows.Media.Color.FromArgb(255, 255, 188, 153).ToString();

        public string BackgroundButton3
            => IstKälteSystem
                   ? System.Windows.Media.Color.FromArgb(255, 86, 156, 194).ToString()
                   : System.Windows.Media.Color.FromArgb(255, 255, 202, 165).ToString();

        /// <summary>
        /// Display name of the generator, taken from resources and chosen by IstKälteSystem.
        /// </summary>
        public string ThermischerErzeugerName
        {
            get
            {
                return IstKälteSystem
                           ? Fluid.Properties.Resources.SystemTemperaturenCtrl_Kälteerzeuger
                           : Fluid.Properties.Resources.SystemTemperaturenCtrl_Wärmeerzeuger;
            }
        }


        /// <summary>
        /// Bound text of the generator supply temperature; the Required attribute rejects an empty
        /// string before the indexer's own rules apply.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof (Fluid.Properties.Resources), ErrorMessageResourceName = "SystemTemperaturenCtrl_VorlauftemperaturBenötigt")]
        public string VorlaufTemperaturThermischerErzeugerString
        {
            get { return _gVorlaufTemperaturThermischerErzeuger.StringValue; }
            set { _gVorlaufTemperaturThermischerErzeuger.StringValue = value; }
        }

        /// <summary>
        /// Equal values return early, so no redundant notification is raised. The notification
        /// carries the string property's name because the view binds to that property, not to the
        /// field. Only this property is notified, although other fields' errors depend on this
        /// value.
        /// </summary>
        public void SetVorlaufTemperaturThermischerErzeuger(Temperatur? value)
        {
            if (_vorlaufTemperaturThermischerErzeuger == value) return;
            _vorlaufTemperaturThermischerErzeuger = value;
            OnPropertyChanged("VorlaufTemperaturThermischerErzeugerString");
        }

        /// <summary>
        /// Returns the parsed value, or null if none has been set.
        /// </summary>
        public Temperatur? GetVorlaufTemperaturThermischerErzeuger()
        {
            return _vorlaufTemperaturThermischerErzeuger;
        }

        [Required(ErrorMessageResourceType = typeof (Fluid.Properties.Resources), ErrorMessageResourceName = "SystemTemperaturenCtrl_RücklauftemperaturBenötigt")]
        public string RücklaufTemperaturThermischerErzeugerString
        {
            get { return _gRücklaufTemperaturThermischerErzeuger.StringValue; }
            set { _gRücklaufTemperaturThermischerErzeuger.StringValue = value; }
        }

        /// <summary>
        /// Same pattern as the supply setter: it notifies only
        /// RücklaufTemperaturThermischerErzeugerString.
        /// </summary>
        public void SetRücklaufTemperaturThermischerErzeuger(Temperatur? value)
        {
            if (_rücklaufTemperaturThermischerErzeuger == value) return;
            _rücklaufTemperaturThermischerErzeuger = value;
            OnPropertyChanged("RücklaufTemperaturThermischerErzeugerString");
        }

        public Temperatur? GetRücklaufTemperaturThermischerErzeuger()
        {
            return _rücklaufTemperaturThermischerErzeuger;
        }

        [Required(ErrorMessageResourceType = typeof (Fluid.Properties.Resources), ErrorMessageResourceName = "SystemTemperaturenCtrl_VorlauftemperaturBenötigt")]
        public string VorlaufTemperaturMischerString
        {
            get { return _gVorlaufTemperaturMischer.StringValue; }
            set { _gVorlaufTemperaturMischer.StringValue = value; }
        }

        /// <summary>
        /// Changing the mixer supply also affects the generator supply's cross check. That check is
        /// only re-evaluated after UpdateProperties or a notification for the generator property.
        /// </summary>
        public void SetVorlaufTemperaturMischer(Temperatur? value)
        {
            if (_vorlaufTemperaturMischer == value) return;
            _vorlaufTemperaturMischer = value;
            OnPropertyChanged("VorlaufTemperaturMischerString");
        }

        public Temperatur? GetVorlaufTemperaturMischer()
        {
            return _vorlaufTemperaturMischer;
        }

        [Required(ErrorMessageResourceType = typeof (Fluid.Properties.Resources), ErrorMessageResourceName = "SystemTemperaturenCtrl_RücklauftemperaturBenötigt")]
        public string RücklaufTemperaturMischerString
        {
            get { return _gRücklaufTemperaturMischer.StringValue; }
            set { _gRücklaufTemperaturMischer.StringValue = value; }
        }

        /// <summary>
        /// Notifies only the mixer return property when the value changes.
        /// </summary>
        public void SetRücklaufTemperaturMischer(Temperatur? value)
        {
            if (_rücklaufTemperaturMischer == value) return;
            _rücklaufTemperaturMischer = value;
            OnPropertyChanged("RücklaufTemperaturMischerString");
        }

        public Temperatur? GetRücklaufTemperaturMischer()
        {
            return _rücklaufTemperaturMischer;
        }

        /// <summary>
        /// Returns false as soon as the fluid selection is invalid, without validating these
        /// properties. Otherwise a null or empty result list counts as valid.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                if (FluidViewModel.IsValid == false)
                {
                    return false;
                }
                var list = PropertyValidator.ValidateAllPropertiesAndIndexer();
                return list == null || list.Any() == false;
            }
        }

        /// <summary>
        /// Returns the error text for one bound property, or null if it passes or the name is not
        /// handled. Comparisons use C# lifted operators on Temperatur?, which yield false when
        /// either side is null, so a missing partner value skips that check. The comparisons are
        /// strict, so equal supply and return temperatures pass.
        /// </summary>
        public override string this[string propertyName]
        {
            get
            {
                switch (propertyName)
                {
                    // Heating example: generator 70/50 and mixer supply 60 give 50 > 70 false and
                    // 70 < 60 false, so the result is null. With a mixer supply of 75, 70 < 75
                    // returns the "must be greater" text.
                    case "VorlaufTemperaturThermischerErzeugerString":
                        if (_vorlaufTemperaturThermischerErzeuger.HasValue == false)
                        {
                            return VorlauftemperaturWirdBenötigt;
                        }
                        // Cooling reverses both rules: return must not be below supply, and
                        // generator supply must not exceed mixer supply. For example, generator 6
                        // and mixer 10 pass.
                        if (IstKälteSystem)
                        {
                            if (_rücklaufTemperaturThermischerErzeuger < _vorlaufTemperaturThermischerErzeuger)
                            {
                                return RücklauftemperaturMussGrößerSeinAlsVorlauftemperatur;
                            }
                            if (_vorlaufTemperaturThermischerErzeuger > _vorlaufTemperaturMischer)
                            {
                                return
                                    VorlauftemperaturThermischererzeugerMussKleinerSeinAlsVorlauftemperaturMischer;
                            }
                        }
                        else
                        {
                            if (_rücklaufTemperaturThermischerErzeuger > _vorlaufTemperaturThermischerErzeuger)
                            {
                                return RücklauftemperaturMussKleinerSeinAlsVorlauftemperatur;
                            }
                            if (_vorlaufTemperaturThermischerErzeuger < _vorlaufTemperaturMischer)
                            {
                                return
                                    VorlauftemperaturThermischererzeugerMussGrößerSeinAlsVorlauftemperaturMischer;
                            }
                        }
                        break;
                    // Mixer supply is checked against its own return first, then against the
                    // generator supply with the same cross rule as above. An error in the cross
                    // rule can therefore show on both supply fields at once.
                    case "VorlaufTemperaturMischerString":
                        if (_vorlaufTemperaturMischer.HasValue == false)
                        {
                            return VorlauftemperaturWirdBenötigt;
                        }
                        if (IstKälteSystem)
                        {
                            if (_vorlaufTemperaturMischer > _rücklaufTemperaturMischer)
                            {
                                return RücklauftemperaturMussGrößerSeinAlsVorlauftemperatur;
                            }
                            if (_vorlaufTemperaturThermischerErzeuger > _vorlaufTemperaturMischer)
                            {
                                return
                                    VorlauftemperaturThermischererzeugerMussKleinerSeinAlsVorlauftemperaturMischer;
                            }
                        }
                        else
                        {
                            if (_vorlaufTemperaturMischer < _rücklaufTemperaturMischer)
                            {
                                return RücklauftemperaturMussKleinerSeinAlsVorlauftemperatur;
                            }
                            if (_vorlaufTemperaturThermischerErzeuger < _vorlaufTemperaturMischer)
                            {
                                return
                                    VorlauftemperaturThermischererzeugerMussGrößerSeinAlsVorlauftemperaturMischer;
                            }
                        }
                        break;
                    // The mixer return is only compared with the mixer supply; it has no cross
                    // rule against the generator.
                    case "RücklaufTemperaturMischerString":
                        if (_rücklaufTemperaturMischer.HasValue == false)
                        {
                            return RücklauftemperaturWirdBenötigt;
                        }
                        if (IstKälteSystem)
                        {
                            if (_rücklaufTemperaturMischer < _vorlaufTemperaturMischer)
                            {
                                return RücklauftemperaturMussGrößerSeinAlsVorlauftemperatur;
                            }
                        }
                        else
                        {
                            if (_rücklaufTemperaturMischer > _vorlaufTemperaturMischer)
                            {
                                return RücklauftemperaturMussKleinerSeinAlsVorlauftemperatur;
                            }
                        }
                        break;
                    // Mirrors the generator's return and supply check from the generator supply
                    // case. It is evaluated here so the error can also appear on the return field.
                    case "RücklaufTemperaturThermischerErzeugerString":
                        if (_rücklaufTemperaturThermischerErzeuger.HasValue == false)
                        {
                            return RücklauftemperaturWirdBenötigt;
                        }
                        if (IstKälteSystem)
                        {
                            if (_rücklaufTemperaturThermischerErzeuger < _vorlaufTemperaturThermischerErzeuger)
                            {
                                return RücklauftemperaturMussGrößerSeinAlsVorlauftemperatur;
                            }
                        }
                        else
                        {
                            if (_rücklaufTemperaturThermischerErzeuger > _vorlaufTemperaturThermischerErzeuger)
                            {
                                return RücklauftemperaturMussKleinerSeinAlsVorlauftemperatur;
                            }
                        }
                        break;
                }
                return null;
            }
        }

        #endregion

        #region Texte

        /// <summary>
        /// Error texts are read from the resources by field initializers, so each instance captures
        /// the texts current at the time it is constructed.
        /// </summary>
        private string VorlauftemperaturWirdBenötigt = Fluid.Properties.Resources.SystemTemperaturenCtrl_VorlauftemperaturBenötigt;
        private string RücklauftemperaturWirdBenötigt = Fluid.Properties.Resources.SystemTemperaturenCtrl_RücklauftemperaturBenötigt;
        private string VorlauftemperaturThermischererzeugerMussGrößerSeinAlsVorlauftemperaturMischer = Fluid.Properties.Resources.SystemTemperaturenCtrl_VorlauftemperaturWEGrößer;
        private string VorlauftemperaturThermischererzeugerMussKleinerSeinAlsVorlauftemperaturMischer = Fluid.Properties.Resources.SystemTemperaturenCtrl_VorlauftemperaturKEKleiner;
        private string RücklauftemperaturMussKleinerSeinAlsVorlauftemperatur = Fluid.Properties.Resources.SystemTemperaturenCtrl_RlNichtGrößerVL;
        private string RücklauftemperaturMussGrößerSeinAlsVorlauftemperatur = Fluid.Properties.Resources.SystemTemperaturenCtrl_RlNichtKleinerVL;

        /// <summary>
        /// Fluid selection whose IsValid gates this model's IsValid; it must not be null, because
        /// the constructor subscribes to its events.
        /// </summary>
        public FluidAuswahlViewModel FluidViewModel { get; }

        public SystemTemperaturenViewModel(bool istKälteSystem, FluidAuswahlViewModel fluidViewModel)
        {
            IstKälteSystem = istKälteSystem;
            FluidViewModel = fluidViewModel;
            // The subscription forwards the fluid model's IsValid changes, so this model's
            // combined IsValid is re-read by bindings.
            FluidViewModel.PropertyChanged += FluidViewModel_PropertyChanged;

            // Each globalizer writes through the Set method rather than the field, so a value it
            // stores goes through the equality check and raises the change notification.
            _gVorlaufTemperaturThermischerErzeuger =
                new TemperaturGlobalizer(
                    () => _vorlaufTemperaturThermischerErzeuger,
                    t => SetVorlaufTemperaturThermischerErzeuger(t));
            _gRücklaufTemperaturThermischerErzeuger =
                new TemperaturGlobalizer(
                    () => _rücklaufTemperaturThermischerErzeuger,
                    t => SetRücklaufTemperaturThermischerErzeuger(t));

            _gVorlaufTemperaturMischer =
                new TemperaturGlobalizer(() => _vorlaufTemperaturMischer, t => SetVorlaufTemperaturMischer(t));
            _gRücklaufTemperaturMischer =
                new TemperaturGlobalizer(() => _rücklaufTemperaturMischer, t => SetRücklaufTemperaturMischer(t));
        }

        /// <summary>
        /// Sets a generator pair, such as a preset. UpdateProperties follows because the generator
        /// supply also takes part in the mixer supply's cross rule.
        /// </summary>
        public void SetErzeugerTemperaturen(Temperatur vorlauf, Temperatur rücklauf)
        {
            SetVorlaufTemperaturThermischerErzeuger(vorlauf);
            SetRücklaufTemperaturThermischerErzeuger(rücklauf);
            UpdateProperties();
        }

        /// <summary>
        /// Sets both mixer values, then refreshes all four fields, since the mixer supply changes
        /// the generator supply's error as well.
        /// </summary>
        public void SetMischerTemperaturen(Temperatur vorlauf, Temperatur rücklauf)
        {
            SetVorlaufTemperaturMischer(vorlauf);
            SetRücklaufTemperaturMischer(rücklauf);
            UpdateProperties();
        }

        /// <summary>
        /// Raises change notifications for all four bound strings, so their indexer errors are
        /// queried again. IsValid comes last, after the field notifications.
        /// </summary>
        public void UpdateProperties()
        {
            OnPropertyChanged("VorlaufTemperaturMischerString");
            OnPropertyChanged("RücklaufTemperaturMischerString");
            OnPropertyChanged("VorlaufTemperaturThermischerErzeugerString");
            OnPropertyChanged("RücklaufTemperaturThermischerErzeugerString");
            OnPropertyChanged("IsValid");
        }

        #endregion

        #region FluidMetodhenHandler

        /// <summary>
        /// Only IsValid is forwarded; other fluid property changes do not affect this model's
        /// bindings.
        /// </summary>
        private void FluidViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid")
            {
                OnPropertyChanged("IsValid");
            }
        }

        #endregion
    }
}

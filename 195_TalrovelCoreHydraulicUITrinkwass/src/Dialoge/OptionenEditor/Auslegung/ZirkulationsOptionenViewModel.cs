/*
 * Edits the circulation sizing options held by a ZirkulationsDimensionierungsOptionenViewModel,
 * exposing them to the view as text and, for the flow speed below DN20, also as a typed value.
 * Each text property forwards to a globalizer built in the constructor with a getter that reads
 * the options object and a setter callback that routes into the matching Set method; those Set
 * methods write the options object only on change and raise the notification for the text
 * property. Every notification passes through a guarded OnPropertyChanged that suppresses nested
 * notifications and marks the view model as modified. The indexer supplies range checks for each
 * value and defers everything else to the base validation.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
    public class ZirkulationsOptionenViewModel : ValidatableViewModel
    {
        /// <summary>
        /// Set while a change notification is being raised; OnPropertyChanged uses it to drop
        /// notifications raised from within a handler.
        /// </summary>
        private bool _isPropertyChangedBusy;
        /// <summary>
        /// Set to true by OnPropertyChanged once any named property other than this flag's own name
        /// has been notified.
        /// </summary>
        private bool _isModified;
        private readonly TemperaturDifferenzGlobalizer _gMaxZulässigerTemperaturabfall;
        private readonly StrömungsgeschwindigkeitMsGlobalizer _gMaxFließgeschwindigkeitFürZirkulationKleinerDn20;
        private readonly RWertHpaProMGlobalizer _gRWertFürZirkulationsleitungen;
        private readonly DruckverlustHPaGlobalizer _gMinimalerDruckverlustThermischesRegulierventil;

        /// <summary>
        /// Each globalizer gets a getter that reads the current value from the options object and a
        /// setter callback that goes through the matching Set method, so a value handed to the
        /// callback reaches the options object only when it differs and then notifies the text
        /// property.
        /// </summary>
        public ZirkulationsOptionenViewModel(ZirkulationsDimensionierungsOptionenViewModel zirkulationsDimensionierungsOptionenViewModel)
        {
            DimensionierungsOptionenViewModel = zirkulationsDimensionierungsOptionenViewModel;
            // The lambdas read DimensionierungsOptionenViewModel at each call, so assigning a
            // different options object later redirects the globalizers as well.
            _gMaxZulässigerTemperaturabfall = new TemperaturDifferenzGlobalizer(() => DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung
                , t => SetMaxZulässigerTemperaturabfall(t));
            _gMaxFließgeschwindigkeitFürZirkulationKleinerDn20 = new StrömungsgeschwindigkeitMsGlobalizer(
                () => DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20, s => SetMaxFließgeschwindigkeitFürZirkulationKleinerDn20(s));
            _gRWertFürZirkulationsleitungen = new RWertHpaProMGlobalizer(() => DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen , r=> SetRWertFürZirkulationsleitungen(r));
            _gMinimalerDruckverlustThermischesRegulierventil = new DruckverlustHPaGlobalizer(
                () => DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil, p => SetMinimalerDruckverlustThermischesRegulierventil(p));
        }
        /// <summary>
        /// Adds no rule of its own; the result is the base class's IsValid.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                if (!base.IsValid)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Text form of the maximum flow speed below DN20; getting and setting go through the
        /// globalizer rather than the options object directly.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string MaxFließgeschwindigkeitFürZirkulationKleinerDn20
        {
            get => _gMaxFließgeschwindigkeitFürZirkulationKleinerDn20.StringValue;
            set => _gMaxFließgeschwindigkeitFürZirkulationKleinerDn20.StringValue = value;
        }

        /// <summary>
        /// Returns the typed value straight from the options object, independent of the
        /// globalizer's text.
        /// </summary>
        public StrömungsGeschwindigkeit GetMaxFließgeschwindigkeitFürZirkulationKleinerDn20()
        {
            return DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20;
        }

        /// <summary>
        /// Used as the globalizer's setter callback; an equal value is ignored, otherwise the
        /// options object is updated and the text property notified.
        /// </summary>
        public void SetMaxFließgeschwindigkeitFürZirkulationKleinerDn20(StrömungsGeschwindigkeit value)
        {
            if (DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 == value)
            {
                return;
            }

            DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 = value;
            OnPropertyChanged(nameof(MaxFließgeschwindigkeitFürZirkulationKleinerDn20));
        }
        /// <summary>
        /// Typed view of the same option as MaxFließgeschwindigkeitFürZirkulationKleinerDn20; its
        /// setter notifies only this property's name, so bindings to the text property get no
        /// notification from it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public StrömungsGeschwindigkeit MaxFließgeschwindigkeitKleinerDn20 
        { 
            get =>DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20; 
            set 
            {
                if (DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 == value)
                {
                    return;
                }
                DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 = value;
                OnPropertyChanged(nameof(MaxFließgeschwindigkeitKleinerDn20));
            } 
        }
        /// <summary>
        /// Text form of the maximum permitted temperature drop, stored in the options object as
        /// MaximalZulässigeSpreizung.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string MaxZulässigerTemperaturabfall
        {
            get => _gMaxZulässigerTemperaturabfall.StringValue;
            set => _gMaxZulässigerTemperaturabfall.StringValue = value;
        }

        public TemperaturDifferenz GetMaxZulässigerTemperaturabfall()
        {
            return DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung;
        }

        public void SetMaxZulässigerTemperaturabfall(TemperaturDifferenz value)
        {
            if (DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung == value)
            {
                return;
            }

            DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung = value;
            OnPropertyChanged(nameof(MaxZulässigerTemperaturabfall));
        }

        /// <summary>
        /// Options object every property, Set method and the indexer read and write; none of them
        /// checks it for null, so it must be set before use.
        /// </summary>
        public ZirkulationsDimensionierungsOptionenViewModel DimensionierungsOptionenViewModel { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string MinimalerDruckverlustThermischesRegulierventil
        {
            get => _gMinimalerDruckverlustThermischesRegulierventil.StringValue;
            set => _gMinimalerDruckverlustThermischesRegulierventil.StringValue = value;
        }

        public DruckVerlust GetMinimalerDruckverlustThermischesRegulierventil()
        {
            return DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil;
        }

        public void SetMinimalerDruckverlustThermischesRegulierventil(DruckVerlust value)
        {
            // Equal values return early, so no notification is raised and the modified flag is not
            // set; the RWert setter follows the same rule.
            if (value == DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil)
            {
                return;
            }

            DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil = value;
            OnPropertyChanged(nameof(MinimalerDruckverlustThermischesRegulierventil));
        }

        [System.ComponentModel.DataAnnotations.Required]
        public string RWertFürZirkulationsleitungen
        {
            get => _gRWertFürZirkulationsleitungen.StringValue;
            set => _gRWertFürZirkulationsleitungen.StringValue = value;
        }

        public RWert GetRWertFürZirkulationsleitungen()
        {
            return DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen;
        }

        public void SetRWertFürZirkulationsleitungen(RWert value)
        {
            if (value == DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen)
            {
                return;
            }

            DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen = value;
            OnPropertyChanged(nameof(RWertFürZirkulationsleitungen));
        }

        /// <summary>
        /// Pass-through of the flag on the options object, notifying only on change.
        /// </summary>
        public bool BeimischfaktorBerücksichtigen
        {
            get => DimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen;
            set
            {
                if (DimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen == value)
                {
                    return;
                }
                DimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen = value;
                OnPropertyChanged(nameof(BeimischfaktorBerücksichtigen));
            }
        }

        /// <summary>
        /// Exposes the stored Verhältnis as a plain double; the setter wraps a new value in a new
        /// Verhältnis.
        /// </summary>
        public double Beimischfaktor
        {
            get => DimensionierungsOptionenViewModel.Beimischfaktor.Value;

            set
            {
                // Skips the write when the values differ by no more than double.Epsilon, in
                // practice only on exact equality; a NaN input also returns here because comparing
                // NaN with anything is false.
                if (!(Math.Abs(DimensionierungsOptionenViewModel.Beimischfaktor.Value - value) > double.Epsilon))
                {
                    return;
                }

                DimensionierungsOptionenViewModel.Beimischfaktor = new Verhältnis(value);
                OnPropertyChanged(nameof(Beimischfaktor));
            }
        }

        /// <summary>
        /// If a PropertyChanged handler sets another property of this view model, that nested
        /// notification is swallowed here and listeners never receive it.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (_isPropertyChangedBusy)
                return;

            try
            {
                _isPropertyChangedBusy = true;
                base.OnPropertyChanged(propertyName);

                // A null or empty name, which by the INotifyPropertyChanged convention means all
                // properties, and the name of the modified flag itself do not mark the view model
                // as modified.
                if (propertyName != nameof(_isModified) && !string.IsNullOrEmpty(propertyName))
                {
                    _isModified = true;
                }
            }
            finally
            {
                // Reset in finally so an exception thrown by a handler does not leave all later
                // notifications suppressed.
                _isPropertyChangedBusy = false;
            }
        }

        /// <summary>
        /// Range checks against fixed bounds, formatted into resource messages with the bounds
        /// rendered by each globalizer's shared Global instance; a value inside its range, and any
        /// other column, yields the base class result.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(MaxFließgeschwindigkeitFürZirkulationKleinerDn20):
                        // 0.1 to 1.0 m/s inclusive: 1.2 m/s returns the message, 1.0 m/s passes.
                        if ((DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 < StrömungsGeschwindigkeit.FromMeterProSec(0.1))
                            || (DimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 > StrömungsGeschwindigkeit.FromMeterProSec(1.0)))
                        {
                            return string.Format(
                                Resources.TwOptionenZirkulation_MaxFließgKleinerDn20,
                                StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(StrömungsGeschwindigkeit.FromMeterProSec(0.1)),
                                StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(StrömungsGeschwindigkeit.FromMeterProSec(1.0)));
                        }
                        break;
                    // Checks the same stored value as the text column above, so both columns show
                    // the same error together.
                    case nameof(MaxFließgeschwindigkeitKleinerDn20):
                        if ((MaxFließgeschwindigkeitKleinerDn20 < StrömungsGeschwindigkeit.FromMeterProSec(0.1))
                            || (MaxFließgeschwindigkeitKleinerDn20 > StrömungsGeschwindigkeit.FromMeterProSec(1.0)))
                        {
                            return string.Format(
                                Resources.TwOptionenZirkulation_MaxFließgKleinerDn20,
                                StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(StrömungsGeschwindigkeit.FromMeterProSec(0.1)),
                                StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(StrömungsGeschwindigkeit.FromMeterProSec(1.0)));
                        }
                        break;
                    case nameof(MaxZulässigerTemperaturabfall):
                        // 1 to 20 K inclusive; for example 25 K is rejected and 20 K passes.
                        if ((DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung < TemperaturDifferenz.FromKelvin(1))
                            || (DimensionierungsOptionenViewModel.MaximalZulässigeSpreizung > TemperaturDifferenz.FromKelvin(20)))
                        {
                            return string.Format(
                                Resources.TwOptionenZirkulation_MaxZulässigerTemperaturAbfall,
                                TemperaturDifferenzGlobalizer.Global.GetDisplayString(TemperaturDifferenz.FromKelvin(1)),
                                TemperaturDifferenzGlobalizer.Global.GetDisplayString(TemperaturDifferenz.FromKelvin(20)));
                        }
                        break;
                    case nameof(MinimalerDruckverlustThermischesRegulierventil):
                        // 10 to 100 hPa inclusive.
                        if ((DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil < DruckVerlust.FromHPa(10))
                            || (DimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil > DruckVerlust.FromHPa(100)))
                        {
                            return string.Format(
                                Resources.TwOptionenZirkulation_MindestDruckverlustThermischesRegulierVentil,
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(DruckVerlust.FromHPa(10)),
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(DruckVerlust.FromHPa(100)));
                        }
                        break;
                    case nameof(RWertFürZirkulationsleitungen):
                        // 1 to 10 hPa/m inclusive.
                        if ((DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen < RWert.FromHPaProM(1))
                            || (DimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen > RWert.FromHPaProM(10)))
                        {
                            return string.Format(
                                Resources.TwOptionenZirkulation_RWertZirkulation,
                                RWertHpaProMGlobalizer.Global.GetDisplayString(RWert.FromHPaProM(1)),
                                RWertHpaProMGlobalizer.Global.GetDisplayString(RWert.FromHPaProM(10)));
                        }

                        break;

                    case nameof(Beimischfaktor):
                        // 0 to 1 inclusive; unlike the other cases the message takes no formatted
                        // bounds.
                        if ((Beimischfaktor < 0) || (Beimischfaktor > 1))
                            return Resources.TwOptionenZirkulation_Range_Beimischfaktor ;
                        break;
                    default:
                        return base[columnName];
                }

                return base[columnName];
            }
        }
    }
}

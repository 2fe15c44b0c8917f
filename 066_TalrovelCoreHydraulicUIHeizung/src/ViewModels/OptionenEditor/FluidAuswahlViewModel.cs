/*
 * View model for choosing a fluid from the heating defaults and showing its properties as editable
 * text. Setting AusgewähltesFluid calls UpdateProperties. That method takes the fluid's mean
 * specific heat capacity and evaluates density, kinematic viscosity and thermal conductivity at
 * the default fluid temperature. Each result is stored in a private field that a globalizer reads
 * for display. Editing a string changes only that local field, not the selected fluid. Validation
 * uses the indexer, which reports only a missing fluid, and IsValid runs the property validator
 * over all properties and the indexer.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Ui.Wpf.ViewModels;
using Resources = Talrovel.Core.Hydraulic.UI.Fluid.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class FluidAuswahlViewModel : ValidatableViewModel
    {
        /// <summary>
        /// Resource message returned by the indexer while no fluid is selected. It is read once, in
        /// the constructor.
        /// </summary>
        private readonly string _fluidWirdBenötigt;
        private IFluid _ausgewähltesFluid;
        private readonly DichteKgProM3Globalizer _gDichteGlobalizer;
        private readonly KinViskositätMm2ProSekGlobalizer _gKinematischeViskositätGlobalizer;
        private readonly WärmekapazitätkJProKgKGlobalizer _gSpezifischeWärmekapazitätGlobalizer;
        private readonly WärmeleitfähigkeitWmkGlobalizer _gWärmeleitfähigkeitGlobalizer;
        /// <summary>
        /// These four fields hold the values on display. After a user edit they can differ from the
        /// selected fluid's own values.
        /// </summary>
        private Dichte _dichte;
        private KinematischeViskosität _kinematischeViskosität;
        private SpezifischeWärmekapazität _spezifischeWärmekapazität;
        private Wärmeleitfähigkeit _wärmeleitfähigkeit;

        #region properties

        public FluidAuswahlViewModel()
        {
            _fluidWirdBenötigt = Resources.FluidAuswahlVM_FluidBenötigt;
            // Each globalizer reads its field lazily and writes back only through the matching Set
            // method, which raises the notification for its string property.
            _gSpezifischeWärmekapazitätGlobalizer = new WärmekapazitätkJProKgKGlobalizer(() => _spezifischeWärmekapazität, w =>
                                                                                                                              {
                                                                                                                                  SetWärmekapazität(w);
                                                                                                                              });

            _gDichteGlobalizer = new DichteKgProM3Globalizer(() => _dichte, d =>
                                                                                {
                                                                                    SetDichte(d);
                                                                                });


            _gKinematischeViskositätGlobalizer = new KinViskositätMm2ProSekGlobalizer(() => _kinematischeViskosität, k =>
                                                                                                                     {
                                                                                                                         SetKinematischeViskosität(k);
                                                                                                                     });
            _gWärmeleitfähigkeitGlobalizer = new WärmeleitfähigkeitWmkGlobalizer(() => _wärmeleitfähigkeit, w =>
                                                                                                            {
                                                                                                                SetWärmeleitfähigkeit(w);
                                                                                                            });
        }


        public IEnumerable<IFluid> AvailableFluide
        {
            // Reads the defaults list on every access. Nothing is cached here.
            get { return HeizungsOptionenDefaults.Fluide; }
        }


        public IFluid AusgewähltesFluid
        {
            get { return _ausgewähltesFluid; }
            set
            {
                // The static Equals handles null on either side. Re-selecting the same fluid
                // returns here before UpdateProperties, so values the user has edited are kept.
                if (Equals(value, _ausgewähltesFluid))
                    return;
                _ausgewähltesFluid = value;
                OnPropertyChanged(nameof(AusgewähltesFluid));
                // Runs after the selection notification, so the property strings are recalculated
                // and notified one by one afterwards.
                UpdateProperties();
            }
        }

        public string WärmeleitfähigkeitString
        {
            get { return _gWärmeleitfähigkeitGlobalizer.StringValue; }
            set { _gWärmeleitfähigkeitGlobalizer.StringValue = value; }
        }

        public string WärmekapazitätString
        {
            get { return _gSpezifischeWärmekapazitätGlobalizer.StringValue; }
            set { _gSpezifischeWärmekapazitätGlobalizer.StringValue = value; }
        }

        public string DichteString
        {
            get { return _gDichteGlobalizer.StringValue; }
            set { _gDichteGlobalizer.StringValue = value; }
        }

        public string KinematischeViskositätString
        {
            get { return _gKinematischeViskositätGlobalizer.StringValue; }
            set { _gKinematischeViskositätGlobalizer.StringValue = value; }
        }

        /// <summary>
        /// All four setters share the same guard: no write and no notification when the value is
        /// unchanged.
        /// </summary>
        private void SetWärmeleitfähigkeit(Wärmeleitfähigkeit value)
        {
            if (_wärmeleitfähigkeit == value)
                return;
            _wärmeleitfähigkeit = value;
            OnPropertyChanged(nameof(WärmeleitfähigkeitString));
        }

        private void SetWärmekapazität(SpezifischeWärmekapazität value)
        {
            if (_spezifischeWärmekapazität == value)
                return;
            _spezifischeWärmekapazität = value;
            OnPropertyChanged(nameof(WärmekapazitätString));
        }

        private void SetDichte(Dichte value)
        {
            if (_dichte == value)
                return;
            _dichte = value;
            OnPropertyChanged(nameof(DichteString));
        }

        private void SetKinematischeViskosität(KinematischeViskosität value)
        {
            if (_kinematischeViskosität == value)
                return;
            _kinematischeViskosität = value;
            OnPropertyChanged(nameof(KinematischeViskositätString));
        }

        public override bool IsValid
        {
            get
            {
                // Runs the full validator on every read. A null or empty summary counts as valid.
                var propSummary = PropertyValidator.ValidateAllPropertiesAndIndexer();
                return propSummary == null || !propSummary.Any();
            }
        }

        public override string this[string propertyName]
        {
            get
            {
                // Only AusgewähltesFluid has a rule. Any other name, or a selected fluid, yields
                // null, meaning no error.
                return propertyName == nameof(AusgewähltesFluid) && AusgewähltesFluid == null ? _fluidWirdBenötigt : null;
            }
        }

        private void UpdateProperties()
        {
            // Clearing the selection leaves the last shown values in place rather than resetting
            // them.
            if (AusgewähltesFluid == null)
                return;

            // A single temperature feeds all three temperature-dependent lookups, so they describe
            // the same fluid state.
            Temperatur tempertur = HeizungsOptionenDefaults.FluidDefaultTemperatur;

            // Heat capacity uses the fluid's mean value and does not depend on the temperature
            // above.
            SetWärmekapazität(AusgewähltesFluid.SpezifischeWärmekapazitätMittel);
            SetDichte(AusgewähltesFluid.GetDichte(tempertur));
            SetKinematischeViskosität(AusgewähltesFluid.GetKinematischeViskosität(tempertur));
            SetWärmeleitfähigkeit(AusgewähltesFluid.GetWärmeleitfähigkeit(tempertur));
        }

        #endregion properties
    }
}

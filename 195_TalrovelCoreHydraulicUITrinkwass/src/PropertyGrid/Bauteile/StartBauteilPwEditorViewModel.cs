/*
 * Edits the start component of a drinking-water network in a property grid: summer and winter
 * inlet temperatures, the minimum supply pressure and whether it is determined by the
 * pressure-boosting rules, the calculated supply pressure, the geodetic height and the water
 * hardness. Each editable value reads the stored entry on the component's Merkmale and falls back
 * to a default or an injected getter when nothing is stored. A matching IsUserValue flag tells the
 * grid whether a stored entry exists. Every setter writes to the Merkmale and then calls
 * OnSetProperty. The Model setter moves a weak PropertyChanged subscription to the new Merkmale,
 * so changes made outside the grid also refresh it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class StartBauteilPwEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {
        /// <summary>
        /// A hard cast, so every member here requires Model to be an IStartBauteil; any other model
        /// type throws InvalidCastException on first access.
        /// </summary>
        private IStartBauteil StartBauteil => (IStartBauteil)Model;

        private StartBauteilMerkmale StartBauteilMerkmale => StartBauteil.Merkmale;

        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_EintrittsTemperaturImSommerCurrentValue_Wassertemperatur_im_Sommer),
                 GroupName = nameof(Resources.StartBauteilPwEditorViewModel_GroupName_Thermische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 1)]
        public Temperatur? EintrittsTemperaturImSommerCurrentValue
        {
            get
            {
                // Null means no user entry, so the grid shows the cold-water summer default
                // instead; writing null through the setter returns the field to that default.
                var current = StartBauteilMerkmale.EintrittsTemperaturImSommer;
                return current ?? TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturSommer;
            }
            set
            {
                // Storing the raw value, null included, is what makes
                // EintrittsTemperaturImSommerIsUserValue flip between user entry and default.
                StartBauteilMerkmale.EintrittsTemperaturImSommer = value;
                OnSetProperty();
            }
        }

        public bool EintrittsTemperaturImSommerIsUserValue => StartBauteilMerkmale.EintrittsTemperaturImSommer.HasValue;

        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_EintrittsTemperaturImWinterCurrentValue_Wassertemperatur_im_Winter),
                 GroupName = nameof(Resources.StartBauteilPwEditorViewModel_GroupName_Thermische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 2)]
        public Temperatur? EintrittsTemperaturImWinterCurrentValue
        {
            get
            {
                // Same pattern as the summer value, with the cold-water winter default as
                // fallback.
                var current = StartBauteilMerkmale.EintrittsTemperaturImWinter;
                return current ?? TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturWinter;
            }
            set
            {
                StartBauteilMerkmale.EintrittsTemperaturImWinter = value;
                OnSetProperty();
            }
        }

        public bool EintrittsTemperaturImWinterIsUserValue => StartBauteilMerkmale.EintrittsTemperaturImWinter.HasValue;

        /// <summary>
        /// Supplied from outside through the dependency attribute; if it was never set, the
        /// ?.Invoke below yields null and the grid shows no pressure.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected
            System.Func<Druck>
            MindestVersorgungsDruckGetter { get; set; }

        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_MindestversorgungsdruckCurrentValue_Mindestversorgungsdruck),
                 GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 1)]
        public Druck? MindestversorgungsdruckCurrentValue
        {
            get
            {
                // Order of precedence: the stored pressure first, then the injected default,
                // otherwise null.
                var current = StartBauteilMerkmale.MindestVersorgungsdruck;
                return current ?? MindestVersorgungsDruckGetter?.Invoke();
            }
            set
            {
                // While the flag says the pressure is determined by the pressure-boosting rules,
                // user input is dropped. OnSetProperty still runs, so the grid redraws and shows
                // the unchanged value.
                if (MindestversorgungsdruckIsEnabled)
                {
                    StartBauteilMerkmale.MindestVersorgungsdruck = value;
                }

                OnSetProperty();
            }
        }

        public bool MindestversorgungsdruckIsUserValue => StartBauteilMerkmale.MindestVersorgungsdruck.HasValue;

        /// <summary>
        /// Requires the flag getter below to yield a value, either stored or from the injected
        /// getter; if both are null, .Value throws InvalidOperationException.
        /// </summary>
        public bool MindestversorgungsdruckIsEnabled => !MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue.Value;

        [TalrovelPropertyGridDependency]
        protected
            System.Func<bool>
            MindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter { get; set; }

        [Description("Ermittelt den Mindestversorgungsdruck nach den Regeln der Druckerhöhung.")]
        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue_Mindestversorgungsdruck_berechnen),
                 GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 2)]
        public bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue
        {
            get
            {
                var current = StartBauteilMerkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
                // The stored flag wins; otherwise the injected getter decides. With neither, the
                // result is null.
                return current ?? MindestversorgungsdruckNachRegelnDerDruckerhöhungErmittelnGetter?.Invoke();
            }
            set
            {
                StartBauteilMerkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = value;
                // Changing the method invalidates any earlier calculated pressure, so it is
                // cleared before the grid is told to refresh.
                StartBauteilMerkmale.BerechneterMindestVersorgungsdruck = null;
                OnSetProperty();
            }
        }

        public bool MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnIsUserValue
            => StartBauteilMerkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln.HasValue;

        /// <summary>
        /// Read-only result shown in the hydraulic input-pressure group; it is filled outside this
        /// view model and cleared when the determination flag changes.
        /// </summary>
        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_BerechneterMindestVersorgungsdruck_Versorgungsdruck),
                 GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 3)]
        [IstErgebnisProperty]
        public Druck? BerechneterMindestVersorgungsdruck => StartBauteilMerkmale.BerechneterMindestVersorgungsdruck;

        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_GeodätischeHöheInMeterCurrentValue_Geodätische_Höhe),
                 GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
                 ResourceType = typeof(Resources),
                 Order = 4)]
        public Länge? GeodätischeHöheInMeterCurrentValue
        {
            // Unlike the temperatures, there is no fallback: an absent height shows as empty.
            get => StartBauteilMerkmale.GeodätischeHöhe;
            set
            {
                StartBauteilMerkmale.GeodätischeHöhe = value;
                OnSetProperty();
            }
        }

        public bool GeodätischeHöheInMeterIsUserValue => StartBauteilMerkmale.GeodätischeHöhe.HasValue;

        [TalrovelPropertyGridDependency]
        protected System.Func<Wasserhärte?> WasserhärteGetter { get; set; }

        /// <summary>
        /// Marked optional, so an empty value here is an accepted input rather than a missing one.
        /// </summary>
        [IstEingabeOptional]
        [Display(Name = nameof(Resources.StartBauteilPwEditorViewModel_WasserhärteCurrentValue_Wasserhärte),
                 GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
                 ResourceType = typeof(Resources),
                 Order = 5)]
        public Wasserhärte? WasserhärteCurrentValue
        {
            get
            {
                var current = StartBauteilMerkmale.Wasserhärte;
                // Falls back to the injected getter, and to null if that getter is absent or
                // returns null.
                return current ?? WasserhärteGetter?.Invoke();
            }
            set
            {
                StartBauteilMerkmale.Wasserhärte = value;
                OnSetProperty();
            }
        }

        public bool WasserhärteIsUserValue => StartBauteilMerkmale.Wasserhärte.HasValue;

        [Browsable(false)]
        public override IRohrnetzBauteil Model
        {
            get => base.Model;
            set
            {
                // The pattern match skips the very first assignment (no previous model) and any
                // previous model that is not a start component.
                if (base.Model is IStartBauteil vorherigesStartBauteil)
                {
                    PropertyChangedEventManager.RemoveHandler(vorherigesStartBauteil.Merkmale, OnChangeOfModel, string.Empty);
                }

                base.Model = value;
                // Weak subscription with an empty property name, so every change on the Merkmale
                // refreshes the grid. A handler added for an earlier model is removed above.
                PropertyChangedEventManager.AddHandler(StartBauteilMerkmale, OnChangeOfModel, string.Empty);
            }
        }

        /// <summary>
        /// Forwards every Merkmale change, whatever the property, to OnSetProperty so the grid
        /// re-reads its values.
        /// </summary>
        private void OnChangeOfModel(object sender, PropertyChangedEventArgs args) => OnSetProperty(nameof(OnChangeOfModel));
    }
}

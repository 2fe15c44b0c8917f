/*
 * Shows the inputs and computed results of a pressure booster in the property grid. Each input
 * with a default follows one pattern. Its getter returns the stored value or a fallback: a
 * constant default, the dimensioning options, or the injected minimum supply pressure delegate. A
 * matching IsUserValue property reports whether a value is stored, and the setter writes to the
 * model's characteristics and then calls OnSetProperty. Result properties have no setter and are
 * computed from the model on every read. The pump count getters dereference
 * DimensioningOptionsGetter with the null-forgiving operator, so it must be injected before they
 * are read.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Resources = Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class DruckErhöhungsAnlageEditorViewModel : DruckRegulierungsEinheitEditorViewModel
    {
        /// <summary>
        /// Injected options source, called on every read of a pump count that has no stored value.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal Func<Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserDimensionierungsOptionen>? DimensioningOptionsGetter { get; set; }

        /// <summary>
        /// Fallback for the outlet pressure when the start component stores none; if it is not
        /// injected, the outlet pressure reads as null.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal Func<Druck>? MindestVersorgungsDruckGetter { get; set; }

        protected DruckErhöhungsAnlage DruckErhöhungsAnlage
        {
            get { return (DruckErhöhungsAnlage)Model; }
        }

        protected DruckErhöhungsAnlageMerkmale Merkmale
        {
            get { return this.DruckErhöhungsAnlage.Merkmale; }
        }

        /// <summary>
        /// Single-consumer characteristics whose tap point holds the minimum flow pressure that
        /// this editor presents as the inlet pressure.
        /// </summary>
        private EinzelVerbraucherMerkmale EinzelVerbraucher
        {
            get { return this.Merkmale.EinzelVerbraucher; }
        }

        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_EingangsDruckCurrentValue_Mindesteingangsdruck),
            GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
            ResourceType = typeof(Resources),
            Order = 1)]
        public Druck? EingangsDruckCurrentValue
        {
            get
            {
                return EinzelVerbraucher.ZapfStelle.MindestFließDruck;
            }
            set
            {
                // Clearing the input stores DefaultEingangsDruck rather than null, and
                // EingangsDruckIsUserValue then reports it as not user-set.
                EinzelVerbraucher.ZapfStelle.MindestFließDruck = value ?? DruckErhöhungsAnlageMerkmale.DefaultEingangsDruck;
                base.OnSetProperty(nameof(EingangsDruckCurrentValue));
            }
        }

        public bool EingangsDruckIsUserValue
        {
            // A user value is detected only by comparison with the default, so entering exactly
            // the default value counts as not user-set.
            get { return this.EinzelVerbraucher.ZapfStelle.MindestFließDruck != DruckErhöhungsAnlageMerkmale.DefaultEingangsDruck; }
        }

        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_AnzahlPumpenCurrentValue_Anzahl_Pumpen),
            Description = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_AnzahlPumpenCurrentValue_Anzahl_Pumpen_der_Druckerhöhungsanlage_ohne_Reservepumpen),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
            ResourceType = typeof(Resources),
            Order = 60)]
        public int? AnzahlPumpenCurrentValue
        {
            get
            {
                return this.Merkmale.AnzahlPumpen ?? this.DimensioningOptionsGetter!().AnzahlPumpenInDruckErhöhungsAnlagen;
            }
            set
            {
                // Zero or negative counts are stored as null, so the getter falls back to the
                // options. For example, entering 0 makes the grid show
                // AnzahlPumpenInDruckErhöhungsAnlagen and AnzahlPumpenIsUserValue false.
                if (value <= 0)
                {
                    value = null;
                }
                this.Merkmale.AnzahlPumpen = value;
                base.OnSetProperty(nameof(AnzahlPumpenCurrentValue));
            }
        }

        public bool AnzahlPumpenIsUserValue
        {
            get { return this.Merkmale.AnzahlPumpen.HasValue; }
        }

        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_AnzahlReservepumpenCurrentValue_Anzahl_Reservepumpen),
            Description = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_AnzahlReservepumpenCurrentValue_Anzahl_Reservepumpen_der_Druckerhöhungsanlage),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
            ResourceType = typeof(Resources),
            Order = 61)]
        public int? AnzahlReservepumpenCurrentValue
        {
            get
            {
                return this.Merkmale.AnzahlReservepumpen ?? this.DimensioningOptionsGetter!().AnzahlReservepumpenInDruckErhöhungsAnlagen;
            }
            set
            {
                // Zero reserve pumps is kept as a real entry and only negative counts are reset.
                // For example, -1 stores null and shows the option value, while 0 stores 0 and
                // counts as user-set.
                if (value < 0)
                {
                    value = null;
                }
                this.Merkmale.AnzahlReservepumpen = value;
                base.OnSetProperty(nameof(AnzahlReservepumpenCurrentValue));
            }
        }

        public bool AnzahlReservepumpenIsUserValue
        {
            get { return this.Merkmale.AnzahlReservepumpen.HasValue; }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_FörderstromInM3ProH_Förderstrom),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 100)]
        public Volumenstrom? FörderstromInM3ProH
        {
            get { return this.DruckErhöhungsAnlage.Förderstrom; }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_Förderdruck_Förderdruck),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 101)]
        public Druck? Förderdruck
        {
            get
            {
                // The delivery pressure is the computed minimum supply pressure minus the computed
                // flow pressure. For example, 5 bar and 2 bar give 3 bar. If either value is
                // missing, the result is null.
                var mindestVersorgungsdruck = this.BerechneterMindestVersorgungsdruck;
                var fließdruck = this.BerechneterFließdruck;
                if (mindestVersorgungsdruck.HasValue && fließdruck.HasValue)
                {
                    return mindestVersorgungsdruck - fließdruck;
                }
                return null;
            }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_InnendurchmesserAnschlussleitungInMilliMeter_Innendurchmesser_Eingang),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 102)]
        [Description("Innendurchmesser der letzten Teilstrecke am Eingang der Druckerhöhung.")]
        public Talrovel.Common.Domaintypes.Geometrie.Durchmesser? InnendurchmesserAnschlussleitungInMilliMeter
        {
            get { return this.DruckErhöhungsAnlage.InnendurchmesserEingangsleitung; }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_MindestAnzahlPumpen_Mindestanzahl_Pumpen),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 103)]
        public int? MindestAnzahlPumpen
        {
            get
            {
                // The minimum pump count is only computed once the inlet pipe's inner diameter is
                // known; before that it reads as null.
                if (this.DruckErhöhungsAnlage.InnendurchmesserEingangsleitung.HasValue)
                {
                    return this.DruckErhöhungsAnlage.BerechneMindestAnzahlPumpen();
                }
                return null;
            }
        }

        [Display(
            Name = nameof(Resources.DruckErhöhungsAnlageEditorViewModel_AusgangsDruckCurrentValue_Fester_Ausgangsdruck),
            GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
            ResourceType = typeof(Resources),
            Order = 4)]
        public Druck? AusgangsDruckCurrentValue
        {
            get
            {
                // A supply pressure stored on the start component wins; otherwise the injected
                // getter supplies the value.
                return this.StartBauteil.MindestVersorgungsdruck ?? this.MindestVersorgungsDruckGetter?.Invoke();
            }
            set
            {
                // When the value is determined by the booster rules, the entered value is
                // discarded, but OnSetProperty is still called so the grid re-reads the effective
                // value.
                if (this.AusgangsDruckIsEnabled)
                {
                    this.StartBauteil.MindestVersorgungsdruck = value;
                }
                base.OnSetProperty(nameof(AusgangsDruckCurrentValue));
            }
        }

        public bool AusgangsDruckIsUserValue
        {
            get { return this.StartBauteil.MindestVersorgungsdruck.HasValue; }
        }

        public bool AusgangsDruckIsEnabled
        {
            // Reads .Value directly, so
            // MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue must hold a
            // value whenever this is read, or InvalidOperationException is thrown.
            get { return !MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue.Value; }
        }

        [Display(
            Name = nameof(Resources.VerbraucherEditorViewModel_Durchflussberechnung_Durchflussberechnung),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
            ResourceType = typeof(Resources),
            Order = 3)]
        public EnumPickerViewModel<Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp?> Durchflussberechnung { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The picker shows the stored calculation type, or the consumer's default when none is
            // stored. The third delegate returns true only when the consumer exists and has a type
            // explicitly stored.
            this.Durchflussberechnung = new EnumPickerViewModel<Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp?>(
                () => this.Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp ?? this.Merkmale.EinzelVerbraucher.DurchflussBerechnungsTypDefault,
                value => this.Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp = value,
                () => this.Merkmale.EinzelVerbraucher is not null && this.Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp is not null);
        }
    }
}

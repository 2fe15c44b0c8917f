namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
    using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
    using Talrovel.Material.TechnicalData.Pumpen;
    using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
    using Talrovel.Ui.PropertyGrids.Attributes;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

    /// <summary>
    /// Die ViewModel für FK5.
    /// </summary>
    public class FK5EditorViewModel : FK5EditorViewModelBase
    {
    }

    /// <summary>
    /// Dei ViewModel für FK5Base.
    /// </summary>
    public class FK5EditorViewModelBase : TrennstationEditorViewModel
    {
        /// <summary>
        /// Ruft die Trennstation ab.
        /// </summary>
        protected IFK5Bauteil Sicherheitstrennstation => (IFK5Bauteil)this.Model;

        /// <summary>
        /// Ruft die <see cref="FK5Merkmale"/> ab.
        /// </summary>
        protected FK5Merkmale Merkmale => this.Sicherheitstrennstation.Merkmale;

        // Properties

        /// <summary>
        /// Ruft den Anlagendruck im Eingangs-Fall ab.
        /// </summary>
        /// <value>
        /// Der Anlagendruck im Eingangs-Fall.
        /// </value>
        [Display(Name = "FK5EditorViewModelBase_EingangsDruck_Mindesteingangsdruck", ResourceType = typeof(Resources), GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 1)]
        [IstErgebnisProperty]
        public Druck? EingangsDruck => ((IEntnahmeArmatur)this.Sicherheitstrennstation.Produkt)?.MindestFliessdruck;

        /// <summary>
        /// Ruft den AnlagenDruck ab oder legt diesen fest.
        /// </summary>
        [Display(Name = "FK5EditorViewModelBase_AnlagenDruck_Anlagendruck", ResourceType = typeof(Resources), GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 3)]
        public virtual PickerViewModel<string> AnlagenDruck { get; set; }

        /// <summary>
        /// Ruft den FörderDruckNachDea ab.
        /// </summary>
        [Display(Name = "FK5EditorViewModelBase_FörderDruckNachDea_Förderdruck_nach_DEA", ResourceType = typeof(Resources), GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 4)]
        [IstErgebnisProperty]
        public Druck? FörderDruckNachDea => this.Sicherheitstrennstation.FörderDruckNachDea;

        /// <summary>
        /// Ruft den AusgangsDruck ab.
        /// </summary>
        [Display(Name = "FK5EditorViewModelBase_AusgangsDruck_Förderdruck" , ResourceType=typeof(Resources) , GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 5)]
        public Druck? AusgangsDruck => this.Sicherheitstrennstation.AusgangsDruck;

        // Properties (Bauteiltydaten)

         [Display(Name = "VerbraucherEditorViewModel_IstSpülrelevantCurrentValue_Spülrelevant", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 14)]
        public bool? IstSpülrelevantCurrentValue => this.Sicherheitstrennstation.Merkmale.EinzelVerbraucher.IstSpülrelevant;

        /// <summary>
        /// Ruft einen Wert ab, der angibt, ob der aktuelle Wert ein Benutzerwert ist.
        /// </summary>
        /// <value>
        /// Ein Wert, der angibt, ob der aktuelle Wert ein Benutzerwert ist.
        /// </value>
        public bool IstSpülrelevantIsUserValue => false;

        /// <summary>
        /// Ruft einen Wert ab, der angibt, ob die Zelle aktiviert ist.
        /// </summary>
        /// <value>
        /// Ein Wert, der angibt, ob die Zelle aktiviert ist.
        /// </value>
        public bool IstSpülrelevantIsEnabled => false;

        /// <inheritdoc/>
        [HatEmptyWaterMarkText]
        [Display(Name = "VerbraucherEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_DMB", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Description = "FK5EditorViewModelBase_DurchflussMengenBegrenzungInLtrProMin_Durchflussmengenbegrenzung_in", Order = 20)]
        [IstErgebnisProperty]
        public Volumenstrom? DurchflussMengenBegrenzungInLtrProMin => ((IEntnahmeArmatur)this.Sicherheitstrennstation.Produkt)?.DurchflussMengenBegrenzung;

        /// <summary>
        /// Hidden from the grid and always null for this station, overriding the inherited computed
        /// supply pressure.
        /// </summary>
        [Display(Name = "")]
        [Browsable(false)]
        [ReadOnly(true)]
        public override Druck? BerechneterMindestVersorgungsdruck => null;

        /// <inheritdoc/>
        protected override void OnSetModel()
        {
            // The base runs first so Model and the inherited state are set before the picker is
            // built from them.
            base.OnSetModel();

            // The picker is rebuilt on every model change, since its delegates read from the
            // current station and Merkmale.
            this.AnlagenDruck = new PickerViewModel<string>(
                () => this.Sicherheitstrennstation.Pumpe.Produkt != null
                    ? this.Sicherheitstrennstation.Pumpe.Produkt.Levels.OrderBy(l => l.GetMaxFörderHöhe()).Select(l => l.ID)
                    : Enumerable.Empty<string>(),
                () => string.IsNullOrEmpty(this.Merkmale.FestgelegterAnlagenDruck) ? this.Sicherheitstrennstation.AnlagenDruckBerechnet : this.Merkmale.FestgelegterAnlagenDruck,
                value => this.Merkmale.FestgelegterAnlagenDruck = value,
                () => !string.IsNullOrEmpty(this.Merkmale.FestgelegterAnlagenDruck));
        }
    }
}

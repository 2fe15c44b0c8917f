/*
 * Shows a radiator in a property grid and reads and writes all of its values through the model's
 * Merkmale. Manufacturer and article texts are read-only. Length, height, depth and zeta value are
 * editable, each paired with IsEnabled and IsUserValue flags that all depend on
 * IsThermischerVerbraucherEditingEnabled. OnSetModel builds the Kv picker once the base has taken
 * the new model.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Ui.PropertyGrids.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class HeizKörperEditorViewModel : HeizflächeEditorViewModel
    {
        /// <summary>
        /// Used only inside the picker's dialog lambda, so its value is read when that lambda runs,
        /// not when the picker is built.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        /// <summary>
        /// Casts the base model on every access, so a model of any other type makes every member
        /// below throw InvalidCastException.
        /// </summary>
        public HeizKörper Model => (HeizKörper)base.Model;

        /// <summary>
        /// Goes through Model on every read, so after a model change every property sees the new
        /// Merkmale.
        /// </summary>
        public HeizKörperMerkmale Merkmale => Model.Merkmale;

        #region Herstellung und Artikeldaten        

        /// <summary>
        /// Getter-only override, so the grid cannot write it back; Kurztext1, Kurztext2 and
        /// Artikelnummer below follow the same pattern.
        /// </summary>
        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Hersteller),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 6)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [HatEmptyWaterMarkText]
        [IstErgebnisProperty(IstErgebnisProperty = false)]
        public override string? Hersteller => Merkmale.HeizflächenHersteller;

        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Kurztext1),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 7)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [HatEmptyWaterMarkText]
        [IstErgebnisProperty(IstErgebnisProperty = false)]
        public override string? Kurztext1 => Merkmale.KurzText1;

        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Kurztext2),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 8)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [HatEmptyWaterMarkText]
        [IstErgebnisProperty(IstErgebnisProperty = false)]
        public override string? Kurztext2 => Merkmale.KurzText2;

        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Artikelnummer),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 9)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [HatEmptyWaterMarkText]
        [IstErgebnisProperty(IstErgebnisProperty = false)]
        public override string? Artikelnummer => Merkmale.HeizflächenArtikelNummer;

        #endregion

        #region Abmessung

        /// <summary>
        /// Null is accepted and stored as is, which clears the length. While editing is disabled
        /// the value is dropped, but OnSetProperty still runs.
        /// </summary>
        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Länge),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 8)]
        [IstEingabeOptional]
        public Länge? HeizkörperLängeInMilliMeterCurrentValue
        {
            get { return Merkmale.HeizkörperLänge; }
            set
            {
                // Checked here as well, so even a direct assignment while editing is disabled
                // leaves the stored length unchanged.
                if (HeizkörperLängeInMilliMeterIsEnabled)
                {
                    Merkmale.HeizkörperLänge = value;
                }

                OnSetProperty();
            }
        }

        /// <summary>
        /// True only when editing is enabled and a length is set; a stored 500 mm with editing
        /// disabled still gives false.
        /// </summary>
        public bool HeizkörperLängeInMilliMeterIsUserValue => IsThermischerVerbraucherEditingEnabled && HeizkörperLängeInMilliMeterCurrentValue != null;

        public bool HeizkörperLängeInMilliMeterIsEnabled => IsThermischerVerbraucherEditingEnabled;

        /// <summary>
        /// Height and depth repeat the length pattern: the same guard, the same null handling and
        /// the same flag.
        /// </summary>
        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Höhe),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 9)]
        [IstEingabeOptional]
        public Länge? HeizkörperHöheInMilliMeterCurrentValue
        {
            get { return Merkmale.HeizkörperHöhe; }
            set
            {
                if (HeizkörperHöheInMilliMeterIsEnabled)
                {
                    Merkmale.HeizkörperHöhe = value;
                }

                OnSetProperty();
            }
        }

        public bool HeizkörperHöheInMilliMeterIsUserValue => IsThermischerVerbraucherEditingEnabled && HeizkörperHöheInMilliMeterCurrentValue != null;

        public bool HeizkörperHöheInMilliMeterIsEnabled => IsThermischerVerbraucherEditingEnabled;

        [Display(Name = nameof(Resources.HeizKörperEditorViewModel_Tiefe),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 10)]
        [IstEingabeOptional]
        public Länge? HeizkörperTiefeInMilliMeterCurrentValue
        {
            get { return Merkmale.HeizkörperTiefe; }
            set
            {
                if (HeizkörperTiefeInMilliMeterIsEnabled)
                {
                    Merkmale.HeizkörperTiefe = value;
                }

                OnSetProperty();
            }
        }

        public bool HeizkörperTiefeInMilliMeterIsUserValue => IsThermischerVerbraucherEditingEnabled && HeizkörperTiefeInMilliMeterCurrentValue != null;

        public bool HeizkörperTiefeInMilliMeterIsEnabled => IsThermischerVerbraucherEditingEnabled;
        #endregion

        #region Druckverlust

        #region Zeta
        /// <summary>
        /// Unlike the lengths, null is never stored here: the setter turns it into ZetaWert.Zero,
        /// so a cleared field reads back as Zero.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert),
            GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 1)]
        [HatEmptyWaterMarkText]
        public ZetaWert? ZetaWertCurrentValue
        {
            get { return Merkmale.ZetaWert; }
            set
            {
                if (ZetaWertIsEnabled)
                {
                    Merkmale.ZetaWert = value ?? ZetaWert.Zero;
                }

                OnSetProperty();
            }
        }

        /// <summary>
        /// Zero counts as no entry. A cleared field (stored as Zero) gives false even with editing
        /// enabled, while a value such as 2.5 with editing enabled gives true.
        /// </summary>
        public bool ZetaWertIsUserValue => IsThermischerVerbraucherEditingEnabled && ZetaWertCurrentValue != null && ZetaWertCurrentValue != ZetaWert.Zero;

        public bool ZetaWertIsEnabled => IsThermischerVerbraucherEditingEnabled;
        #endregion

        #region Kv
        /// <summary>
        /// Has no initializer; OnSetModel assigns it.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert),
            GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }
        #endregion

        #endregion

        /// <summary>
        /// The base runs first so that Model, and with it Merkmale, already refers to the new model
        /// when the picker lambdas are created.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();
            // Getter and setter pass straight through to Merkmale.KvWert. The last lambda re-reads
            // the editing flag each time it is called instead of capturing its current value.
            KvsWert = KvsWertPickerViewModel.Create(
                () => Merkmale.KvWert,
                value => Merkmale.KvWert = value,
                s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
                () => IsThermischerVerbraucherEditingEnabled);
        }
    }
}

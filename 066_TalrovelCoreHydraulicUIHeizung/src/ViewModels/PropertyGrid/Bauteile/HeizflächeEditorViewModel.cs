/*
 * Provides property grid rows for a heating surface: its document name, location fields,
 * description, and flags telling whether temperatures, power and volume come from outside. Every
 * location field follows one pattern. Its getter reads Merkmale, and its setter writes only while
 * IsThermischerVerbraucherEditingEnabled allows it but always raises a change notification.
 * Companion IsUserValue and IsEnabled properties report its state. Editing is blocked while the
 * surface is linked to a heat load, product editing is fixed off and the product row is hidden.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using Talrovel.Common.DomainTypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class HeizflächeEditorViewModel : ThermischerVerbraucherEditorViewModel
    {
        /// <summary>
        /// Hides the base Model with a typed cast; a model that is not a Heizfläche throws
        /// InvalidCastException.
        /// </summary>
        public Heizfläche Model => (Heizfläche)base.Model;

        public HeizflächenMerkmale Merkmale => this.Model.Merkmale;

        /// <summary>
        /// Fixed at false for every heating surface; together with the hidden ProduktLink row this
        /// leaves no product choice in the grid.
        /// </summary>
        protected override bool IsProductEditingEnabled => false;

        /// <summary>
        /// Every row gated by this becomes read-only once the surface takes its data from a linked
        /// heat load.
        /// </summary>
        protected override bool IsThermischerVerbraucherEditingEnabled => !this.Merkmale.IstMitHeizLastVerknüpft;

        #region properties

        /// <summary>
        /// Shows only the bare file name, e.g. "Docs\Bad.hzf" becomes "Bad"; a null document name
        /// yields null.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_HeizflächenDokument_Heizflächendokument), GroupName = nameof(Resources.HeizflächeEditorViewModel_GroupName_Heizflächenauslegung))]
        [HatEmptyWaterMarkText]
        public string HeizflächenDokument
            => Path.GetFileNameWithoutExtension(this.Merkmale.HeizflächenDokumentName);

        /// <summary>
        /// Display order within the location group is Etage 10, Raumnummer 20, Raumbezeichnung 30,
        /// Heizflächennummer 40, independent of declaration order.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_Heizflächennummer), GroupName = nameof(Resources.HeizflächeEditorViewModel_GroupName_Ort), Order = 40)]
        [IstEingabeOptional]
        public string HeizflächennummerCurrentValue
        {
            get => this.Merkmale.HeizflächenNummer;
            set
            {
                // A refused write still raises the notification, so the grid rereads the getter
                // and shows the stored value again instead of the typed text.
                if (this.HeizflächennummerIsEnabled)
                    this.Merkmale.HeizflächenNummer = value;
                this.OnSetProperty(nameof(this.HeizflächennummerCurrentValue));
            }
        }

        /// <summary>
        /// False whenever editing is blocked, even if a number is stored, and false when the number
        /// is null.
        /// </summary>
        public bool HeizflächennummerIsUserValue => this.IsThermischerVerbraucherEditingEnabled && this.HeizflächennummerCurrentValue != null;

        public bool HeizflächennummerIsEnabled => this.IsThermischerVerbraucherEditingEnabled;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_Raumbezeichnung), GroupName = nameof(Resources.HeizflächeEditorViewModel_GroupName_Ort), Order = 30)]
        [IstEingabeOptional]
        public string RaumbezeichnungCurrentValue
        {
            get => this.Merkmale.Raumbezeichnung;
            set
            {
                if (this.RaumbezeichnungIsEnabled)
                    this.Merkmale.Raumbezeichnung = value;
                this.OnSetProperty(nameof(this.RaumbezeichnungCurrentValue));
            }
        }

        /// <summary>
        /// Same rule as for the surface number: true only while editing is allowed and a room name
        /// is stored.
        /// </summary>
        public bool RaumbezeichnungIsUserValue => this.IsThermischerVerbraucherEditingEnabled && this.RaumbezeichnungCurrentValue != null;

        public bool RaumbezeichnungIsEnabled => this.IsThermischerVerbraucherEditingEnabled;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_Etage), GroupName = nameof(Resources.HeizflächeEditorViewModel_GroupName_Ort), Order = 10)]
        [IstEingabeOptional]
        public string EtageCurrentValue
        {
            get => this.Merkmale.Etage;
            set
            {
                if (this.EtageIsEnabled)
                    this.Merkmale.Etage = value;
                this.OnSetProperty(nameof(this.EtageCurrentValue));
            }
        }

        public bool EtageIsUserValue => this.IsThermischerVerbraucherEditingEnabled && this.EtageCurrentValue != null;

        public bool EtageIsEnabled => this.IsThermischerVerbraucherEditingEnabled;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_Raum_Nr), GroupName = nameof(Resources.HeizflächeEditorViewModel_GroupName_Ort), Order = 20)]
        [IstEingabeOptional]
        public string RaumnummerCurrentValue
        {
            get => this.Merkmale.RaumNummer;
            set
            {
                if (this.RaumnummerIsEnabled)
                    this.Merkmale.RaumNummer = value;
                this.OnSetProperty(nameof(this.RaumnummerCurrentValue));
            }
        }

        public bool RaumnummerIsUserValue => this.IsThermischerVerbraucherEditingEnabled && this.RaumnummerCurrentValue != null;

        public bool RaumnummerIsEnabled => this.IsThermischerVerbraucherEditingEnabled;

        /// <summary>
        /// Read-only row taken straight from Merkmale and excluded from faceted search, so it can
        /// be shown but never edited or filtered on.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizflächeEditorViewModel_Beschreibung), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 10)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [HatEmptyWaterMarkText]
        public string HeizflächenBeschreibung => this.Merkmale.HeizflächenBeschreibung;

        //Hide Product entry
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker.PickerViewModelMitAuswahlEditor<Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile.ProduktfolgeUndDatanormLinkContainer, Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile.BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLink { get; set; }

        /// <summary>
        /// Each of these overrides reads its flag through the ThermischerVerbraucherMerkmale type,
        /// so it reports exactly what that feature set records as an externally supplied value.
        /// </summary>
        public override bool VorlaufTemperaturIsExternalValue => ((ThermischerVerbraucherMerkmale)this.Merkmale).VorlaufTemperaturIstExternerWert;

        public override bool RücklaufTemperaturIsExternalValue => ((ThermischerVerbraucherMerkmale)this.Merkmale).RücklaufTemperaturIstExternerWert;

        public override bool LeistungInWattIsExternalValue => ((ThermischerVerbraucherMerkmale)this.Merkmale).LeistungIstExternerWert;

        public override bool InhaltIsExternalValue => ((ThermischerVerbraucherMerkmale)this.Merkmale).InhaltIstExternerWert;

        #endregion
    }
}

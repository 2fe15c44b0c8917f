/*
 * Property-grid editor for a fire-water transfer station that shows supply pressure, minimum flow
 * pressure and flow rate, each as a stored user value or a fallback. The flow pressure and flow
 * rate fallbacks come from the assigned product. OnSetModel and OnProduktChanged recompute the two
 * cached product fields, and the getters fall back on them. A result property derives a storage
 * volume from the first consumer flow path and the hydrant options' supply minutes. Several
 * setters write to the model only when an enabled rule allows it, but they always raise
 * OnSetProperty.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.TelerikUtils.Extensions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class LöschwasserübergabestationEditorViewModel : TrennstationEditorViewModel
    {
        #region private Felder

        /// <summary>
        /// Minimum flow pressure from the assigned product, refreshed by
        /// UpdateProduktAbhängigeProperties; shown when the tap has no stored value.
        /// </summary>
        private Druck _mindestFließDruckAusProduktZuweisung;

        /// <summary>
        /// Flow rate from the assigned product; serves both as display fallback and as the upper
        /// cap in SilentlySetVolumenstromCurrentValue.
        /// </summary>
        protected Volumenstrom VolumenstromAusProduktZuweisung;

        /// <summary>
        /// Hard cast, so an InvalidCastException follows if Model holds another component type.
        /// </summary>
        private Löschwasserübergabestation Lwü => (Löschwasserübergabestation)Model;

        private ZapfStellenMerkmale ZapfStellenMerkmale => Lwü.Merkmale.EinzelVerbraucher.ZapfStelle;
        #endregion

        /// <summary>
        /// Invoked with a null-conditional call, so an unset getter makes the pressure fallback
        /// null instead of throwing.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<Druck> MindestVersorgungsDruckGetter { get; set; }

        [TalrovelPropertyGridDependency]
        internal INormVolumenstromRepository NormVolumenstromRepository { get; set; }

        /// <summary>
        /// Invoked without a null check whenever a product resolves, so it must be set before
        /// OnSetModel runs.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal Func<TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

        [TalrovelPropertyGridDependency]
        protected internal Func<HydrantenOptionen> HydrantenOptionenGetter { get; set; }

        [TalrovelPropertyGridDependency]
        protected internal Func<IEinzelVerbraucher, IEnumerable<IPwcPwhEntnahmeFließweg>> GetVerbraucherFließwegeFunc
        { get; set; }

        #region StartBauteil

        [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_MindestversorgungsdruckCurrentValue_Förderdruck), GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 2, ResourceType = typeof(Resources))]
        [Description("Förderdruck")]
        public Druck? MindestversorgungsdruckCurrentValue
        {
            // A stored user pressure wins; otherwise the getter supplies the shown value.
            get => Lwü.Merkmale.StartBauteil.MindestVersorgungsdruck
                   ?? MindestVersorgungsDruckGetter?.Invoke();
            set
            {
                // When the pressure is derived from the booster rules, writes are dropped but the
                // change notification still fires.
                if (MindestversorgungsdruckIsEnabled)
                    Lwü.Merkmale.StartBauteil.MindestVersorgungsdruck = value;
                OnSetProperty();
            }
        }

        public bool MindestversorgungsdruckIsUserValue =>
            Lwü.Merkmale.StartBauteil.MindestVersorgungsdruck != null;

        /// <summary>
        /// Comparing with false means a null flag also disables manual entry.
        /// </summary>
        public bool MindestversorgungsdruckIsEnabled =>
            MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue == false;

        [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_MindestVersorgungsdruckNachRegelnDerDruckerhöhung_Ausgangsdruck), Description = nameof(Resources.LöschwasserübergabestationEditorViewModel_MindestVersorgungsdruckNachRegelnDerDruckerhöhung), GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten", Order = 3, ResourceType = typeof(Resources))]
        public override bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue
        {
            get => StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln ?? DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;
            set
            {
                // A null input is replaced by the default, so after any set the stored flag is
                // non-null.
                StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = value ?? DruckRegulierungsEinheit.DefaultWertFürNachRegelnDerDruckerhöhungErmitteln;
                // Discards the previously calculated pressure because it was obtained under the
                // old flag.
                StartBauteil.BerechneterMindestVersorgungsdruck = null;
                OnSetProperty();
            }
        }
        #endregion

        [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_FließdruckCurrentValue_Mindestfließdruck), GroupName = "LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss", Order = 14,
            ResourceType = typeof(Resources))]
        public Druck? FließdruckCurrentValue
        {
            // A stored tap value wins; otherwise the cached product value, which is Druck.Zero
            // when no product resolved.
            get => ZapfStellenMerkmale.MindestFließDruck ?? _mindestFließDruckAusProduktZuweisung;
            set
            {
                SilentlySetFließdruckCurrentValue(value);
                OnSetProperty();
            }
        }

        /// <summary>
        /// Writes without raising OnSetProperty, so OnProduktChanged can reset values quietly.
        /// </summary>
        private void SilentlySetFließdruckCurrentValue(Druck? value)
        {
            // Only manufacturer-neutral material accepts a manual value, so a reset from
            // OnProduktChanged also takes effect only then.
            if (FließdruckIsEnabled)
                ZapfStellenMerkmale.MindestFließDruck = value;
        }

        public bool FließdruckIsUserValue =>
           ZapfStellenMerkmale.MindestFließDruck != null;

        public bool FließdruckIsEnabled => IsHerstellerNeutralesMaterial;

        protected Druck BerechneMindestFließDruckAusProduktZuweisung()
        {
            // Returns Druck.Zero when no withdrawal fitting resolves; otherwise it evaluates the
            // product for water in the standard variant.
            IEntnahmeArmatur produkt = VerbraucherEditorViewModel.TryGetEntnahmeArmatur(RohrnetzBauteil, ProduktfolgeUndDatanormLink, ProductData); // Entnahmearmatur

            if (produkt == null)
                return Druck.Zero;
            var dimensioningOptions = DimensioningOptionsGetter.Invoke();
            return VerbraucherExtensions.GetMindestFließDruckAusProduktZuweisung(
                    produkt,
                    Medium.Water,
                    VerbraucherVariante.Standard,
                    NormVolumenstromRepository, dimensioningOptions.NormVolumenströmeVerwenden, RohrnetzBauteil.HauptBauteil);
        }

        #region Anschluss
        [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Berechnungsdurchfluss), GroupName = "LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss", Order = 10,
            ResourceType = typeof(Resources))]
        public virtual Volumenstrom? VolumenstromCurrentValue
        {
            get => ZapfStellenMerkmale.Volumenstrom ?? VolumenstromAusProduktZuweisung;
            set
            {
                SilentlySetVolumenstromCurrentValue(value);
                OnSetProperty();
            }
        }

        private void SilentlySetVolumenstromCurrentValue(Volumenstrom? value)
        {
            var localVolumenstrom = value;

            // Caps manual entries for product-bound material: with a product value of 0.5, an
            // entry of 0.8 is stored as 0.5. With no product the cap is zero, so any positive
            // entry becomes zero. Null and neutral material pass through unchanged.
            if (!IsHerstellerNeutralesMaterial &&
                localVolumenstrom is { } localValue &&
                localValue > VolumenstromAusProduktZuweisung)
            {
                localVolumenstrom = VolumenstromAusProduktZuweisung;
            }

            ZapfStellenMerkmale.Volumenstrom = localVolumenstrom;
        }

        public bool VolumenstromIsUserValue =>
           ZapfStellenMerkmale.Volumenstrom != null;

        protected Volumenstrom BerechneVolumenstromAusProduktZuweisung()
        {
            IEntnahmeArmatur produkt = VerbraucherEditorViewModel.TryGetEntnahmeArmatur(RohrnetzBauteil, ProduktfolgeUndDatanormLink, ProductData); // Entnahmearmatur

            if (produkt == null)
                return Volumenstrom.Zero;

            // Invoked only after a product is found, so a missing product never touches the
            // options getter.
            var dimensioningOptions = DimensioningOptionsGetter.Invoke();

            // As in the pressure calculation, norm flow rates are used according to the
            // dimensioning options.
            return VerbraucherExtensions.GetVolumenstromAusProduktZuweisung(
                    produkt,
                    Medium.Water,
                    VerbraucherVariante.Standard,
                    NormVolumenstromRepository, dimensioningOptions.NormVolumenströmeVerwenden, RohrnetzBauteil.HauptBauteil);
        }


        #endregion

        #region Logik

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // Fills both product caches so the fallback getters have values as soon as the model
            // is shown.
            UpdateProduktAbhängigeProperties();
        }
       
        protected override void OnProduktChanged()
        {
            base.OnProduktChanged();
            #region Berechnete Properties neu setzen
            // User values are cleared before the caches are recomputed, so the new product's
            // values show through instead of stale overrides.
            SilentlySetFließdruckCurrentValue(default);
            SilentlySetVolumenstromCurrentValue(default);
            #endregion
            UpdateProduktAbhängigeProperties();
        }

        private void UpdateProduktAbhängigeProperties()
        {
            _mindestFließDruckAusProduktZuweisung = BerechneMindestFließDruckAusProduktZuweisung();
            VolumenstromAusProduktZuweisung = BerechneVolumenstromAusProduktZuweisung();
        }
        #endregion

        #region Ergebnisse

        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.LöschwasserübergabestationEditorViewModel_BerechnetesVorratsvolumenInKubikmeter_Berechnetes_Vorratsvolumen), GroupName = "DruckMindererEditorViewModel_GroupName_Ergebnisse", Description = nameof(Resources.LöschwasserübergabestationEditorViewModel_BerechnetesVorratsvolumenInKubikmeter_Berechnetes_Vorratsvolumen), Order = 101, ResourceType = typeof(Resources))]
        public Volumen? BerechnetesVorratsvolumenInKubikmeter => BerechneVorratsVolumen();


        private Volumen? BerechneVorratsVolumen()
        {
            // Only the first flow path counts; the cast throws if the consumer is not an
            // IEinzelVerbraucher.
            var fließweg = GetVerbraucherFließwegeFunc((IEinzelVerbraucher)Lwü.Verbraucher).FirstOrDefault();
            // No flow path or no tap flow rate yields no volume instead of an error.
            if (fließweg?.ZapfVolumenstrom == null) { return null; }

            var optionen = HydrantenOptionenGetter.Invoke();
            // The supply-security minutes act as the draw time for the volume calculation.
            var zapfZeit = optionen.VersorgungssicherheitAnzahlMinuten;

            return Lwü.TryBerechneVorratsVolumen(zapfZeit, fließweg.ZapfVolumenstrom.Value);
        }
        #endregion

        #region UnsichtbareProperties

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override Druck? BerechneterMindestVersorgungsdruck => default;


        [Browsable(false)]
        [Display(Name = "")]
        [ReadOnly(true)]
        public override EnumPickerViewModel<DurchflussBerechnungsTyp?> Durchflussberechnung { get; set; }


        #endregion
    }
}

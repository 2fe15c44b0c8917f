/*
 * Shows a pressure reducer's product results and its fixed outlet pressure in the property grid.
 * The nominal size is looked up once in OnSetModel from the technical data of the designed article
 * and cached in a field. It therefore reflects the article as it was when the model was set. The
 * Kv value and the Kv pressure loss are read from the model on every access. The outlet pressure
 * is stored on the start component, and DefaultAusgangsDruck replaces a cleared entry.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class DruckMindererEditorViewModel : DruckRegulierungsEinheitEditorViewModel
    {
        /// <summary>
        /// Filled only in OnSetModel; null when no article is designed or its product data cannot
        /// be loaded.
        /// </summary>
        private int? _nennweite;

        protected DruckMinderer DruckMinderer
        {
            get { return (DruckMinderer)Model; }
        }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            try
            {
                // With no designed article, the result is null without any repository call.
                // Otherwise the product is fetched as IArmatur and cast to IArmaturMitNennweite to
                // read its nominal size.
                this._nennweite = this.DruckRegulierungsEinheit.AusgelegterArtikel != null
                   ? ((IArmaturMitNennweite)this.ProductData.TechnischeDatenRepository.GetProdukt<IArmatur>(this.DruckRegulierungsEinheit.AusgelegterArtikel)).Nennweite : (int?)null;
            }
            catch (Talrovel.Material.TechnicalData.Exceptions.InvalidProductDataException)
            {
                this._nennweite = null;
            }
            catch (ProduktNotFoundException)
            {
                this._nennweite = null;
            }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckMindererEditorViewModel_Nennweite_Nennweite),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 104)]
        [ReadOnly(true)]
        public int? Nennweite
        {
            get { return this._nennweite; }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckMindererEditorViewModel_KvWert_Kv_Wert),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 105)]
        public KvWert? KvWert
        {
            // Null when the reducer has no product; otherwise the product's Kvs value is shown.
            get { return this.DruckMinderer.Produkt?.KvsWert; }
        }

        [IstErgebnisProperty]
        [Display(
            Name = nameof(Resources.DruckMindererEditorViewModel_KvDruckVerlust_Kv_Druckverlust),
            GroupName = nameof(Resources.DruckMindererEditorViewModel_GroupName_Ergebnisse),
            ResourceType = typeof(Resources),
            Order = 106)]
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust? KvDruckVerlust
        {
            get
            {
                // The required flow comes from the design case of the pipe section that holds the
                // reducer's consumer; if no section is found, the chain yields null.
                Volumenstrom? geforderterVolumenstrom = this.TryGetTeilstreckeVonEinbauteil(this.DruckMinderer.Verbraucher)?.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
                if (geforderterVolumenstrom.HasValue)
                {
                    // The pressure loss is derived by the model from the Kv value at the required
                    // flow, so it changes whenever that flow changes.
                    return this.DruckMinderer.GetKvDruckVerlust(geforderterVolumenstrom.Value);
                }
                return null;
            }
        }

        [Display(
            Name = nameof(Resources.DruckMindererEditorViewModel_AusgangsDruckCurrentValue_Fester_Ausgangsdruck),
            GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
            ResourceType = typeof(Resources),
            Order = 4)]
        public Druck? AusgangsDruckCurrentValue
        {
            get
            {
                return this.StartBauteil.MindestVersorgungsdruck;
            }
            set
            {
                // When the value is determined by the booster rules, the entry is ignored. A null
                // entry stores DefaultAusgangsDruck rather than clearing the value.
                if (this.AusgangsDruckIsEnabled)
                    this.StartBauteil.MindestVersorgungsdruck = value ?? DruckMindererMerkmale.DefaultAusgangsDruck;
                base.OnSetProperty(nameof(AusgangsDruckCurrentValue));
            }
        }

        public bool AusgangsDruckIsUserValue
        {
            // Unlike the getter, which returns the stored value with no fallback, user input is
            // recognised only by difference from DefaultAusgangsDruck.
            get { return this.StartBauteil.MindestVersorgungsdruck != DruckMindererMerkmale.DefaultAusgangsDruck; }
        }

        public bool AusgangsDruckIsEnabled
        {
            // Reads .Value directly, so the flag must hold a value whenever this is read, or
            // InvalidOperationException is thrown.
            get { return !MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue.Value; }
        }
    }
}

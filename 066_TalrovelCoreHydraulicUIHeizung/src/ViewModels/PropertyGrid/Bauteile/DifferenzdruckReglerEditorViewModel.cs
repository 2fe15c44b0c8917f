/*
 * Shows a DifferenzdruckRegler model in a property grid as read-only calculation and product-data
 * values. Each public property reads the model again on every access, so the grid always shows the
 * model's current state. One property runs the model's valve-setting calculation on every read.
 * OnSetModel runs after the base handling and caches the design-case volume flow of the section
 * that holds the regulator. The cached value is stored in a protected field for derived editors.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class DifferenzdruckReglerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Casts Model on each access. It throws InvalidCastException if the model is another type,
        /// and a null model fails on the first member access.
        /// </summary>
        protected DifferenzdruckRegler DifferenzDruckRegler => (DifferenzdruckRegler)this.Model;
        /// <summary>
        /// Set in OnSetModel. It stays null when no section is found for the regulator or when that
        /// section's heating data has no volume flow.
        /// </summary>
        protected Volumenstrom? VolumenstromVonVentilTeilstrecke;
        protected DruckVerlust? GesamtDruckVerlust;

        /// <summary>
        /// ReadOnly(true) stops the grid from editing this value. It is the regulator's actual
        /// differential pressure, taken live from the model.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_DruckVerlust),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 100)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlust => DifferenzDruckRegler.DifferenzDruckIstWert;

        /// <summary>
        /// Target counterpart to DruckVerlust and uses the same group and Order value. It reads
        /// DifferenzDruckSollWert from the model.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_DruckVerlustSoll),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 100)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlustSoll => DifferenzDruckRegler.DifferenzDruckSollWert;

        /// <summary>
        /// Reads HinterDruckDifferenzIst and is typed as DruckVerlust like the other pressure
        /// results.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_Hinterdruck_Differenzdruck_Ist),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 102)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? Hinterdruck => DifferenzDruckRegler.HinterDruckDifferenzIst;

        /// <summary>
        /// Target value that pairs with Hinterdruck and reads HinterDruckDifferenzSoll.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_HinterdruckSoll_Differenzdruck_Soll),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 104)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? HinterdruckSoll => DifferenzDruckRegler.HinterDruckDifferenzSoll;

        /// <summary>
        /// Browsable(false) hides this from the grid. The null-conditional call yields null when
        /// the regulator has no VentilEinstellung, so no conversion to a string happens.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_VentileinstellungsProperty_Kv_Einstellwert),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 107)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string VentileinstellungsProperty => DifferenzDruckRegler.VentilEinstellung?.GetEinstellungAsString();

        /// <summary>
        /// Also hidden from the grid. Unlike VentileinstellungsProperty it does not read a stored
        /// setting; it asks the model to compute one.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_DifferenzdruckVentilEinstellung),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 105)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string DifferenzdruckVentilEinstellungsProperty
        {
            get
            {
                // Recomputed on every read of the getter; nothing is cached here, so each grid
                // refresh repeats the calculation.
                var ventilEinstellung = DifferenzDruckRegler.BerechneDifferenzdruckVentileinstellung();
                // Passes null through when the calculation returns no setting.
                return ventilEinstellung?.GetEinstellungAsString();
            }
        }

        /// <summary>
        /// Target Kv value taken directly from the model's KvSollWert.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.VolumenstromReglerEditorViewModel_Kv_Soll),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 115)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertSoll => DifferenzDruckRegler.KvSollWert;

        /// <summary>
        /// Virtual so that a derived editor can supply the authority in another way.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_Autorität),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 120)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual Verhältnis? Autorität => DifferenzDruckRegler.Ventilautorität;

        /// <summary>
        /// Listed in the product-data group rather than with the calculation results.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.VolumenstromReglerEditorViewModel_Nennweite),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten), Order = 130)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public int? Nennweite => DifferenzDruckRegler.Nennweite;

        /// <summary>
        /// Virtual, like DruckVerlustMin, so that derived editors can replace the product limits.
        /// The value comes from the model's MaximalerDifferenzDruck.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_dP_Max),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten), Order = 145)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual DruckVerlust? DruckVerlustMax => DifferenzDruckRegler.MaximalerDifferenzDruck;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.DifferenzdruckReglerEditorViewModel_DruckVerlustMin),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten), Order = 146)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual DruckVerlust? DruckVerlustMin => DifferenzDruckRegler.MinimalerDifferenzdruck;

        /// <summary>
        /// Runs the base handling before reading the regulator. It then caches the volume flow
        /// once, so the field does not change while the same model stays set.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // The lookup may find no section; the null-conditional on the next line then leaves
            // the field null.
            var ventilTeilstrecke = this.TryGetTeilstreckeVonEinbauteil(this.DifferenzDruckRegler);
            VolumenstromVonVentilTeilstrecke = ventilTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
        }
    }

    
}

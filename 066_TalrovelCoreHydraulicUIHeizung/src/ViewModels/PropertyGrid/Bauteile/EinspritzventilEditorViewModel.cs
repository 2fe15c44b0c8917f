/*
 * Shows calculated and product data of an Einspritzventil as read-only results in the property
 * grid. Most values pass straight through from the valve. The pressure loss is computed from the
 * flow rate of the valve's Teilstrecke. That flow rate is looked up once in OnSetModel and kept in
 * a field, so DruckVerlust depends on OnSetModel having run for the current model.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class EinspritzventilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        private Einspritzventil Einspritzventil => (Einspritzventil)Model;
        /// <summary>
        /// Holds the design-case heating flow rate of the Teilstrecke containing the
        /// VorlaufSegment, or null when no Teilstrecke was found.
        /// </summary>
        protected Volumenstrom? VolumenstromVonVentilTeilstrecke;

        [Display(Name = "EinspritzventilEditorViewModel_DruckVerlust",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 100)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlust
        {
            get
            {
                // Without a known flow rate the pressure loss cannot be computed, so the field
                // shows empty instead of a value.
                if (!VolumenstromVonVentilTeilstrecke.HasValue)
                {
                    return null;
                }

                // Computed on each read from the cached flow rate, so it reflects the segment's
                // current data but not a changed flow until OnSetModel runs again.
                return Einspritzventil.VorlaufSegment.BerechneDruckverlust(VolumenstromVonVentilTeilstrecke.Value);
            }
        }

        [Display(Name = "VolumenstromReglerEditorViewModel_Einstellwert",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 105)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string VentileinstellungsProperty =>
            Einspritzventil.VentilEinstellung?.GetEinstellungAsString("F1");

        [Display(Name = "VentilHeizkörperEditorViewModel_Kv_Ist",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 110)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertIst => Einspritzventil.KvIstWert;

        [Display(Name = "VolumenstromReglerEditorViewModel_Kv_Soll",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 115)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertSoll => Einspritzventil.KvSollWert;

        [Display(Name = "VolumenstromReglerEditorViewModel_Nennweite",
            ResourceType = typeof(Resources),
            GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten",
            Order = 130)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public int? Nennweite => Einspritzventil.Nennweite;

        [Display(Name = "VentilHeizkörperEditorViewModel_Kv_Min",
            ResourceType = typeof(Resources),
            GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten",
            Order = 135)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMin => Einspritzventil.KvMin;

        [Display(Name = "VentilHeizkörperEditorViewModel_Kv_Max",
            ResourceType = typeof(Resources),
            GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten",
            Order = 140)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMax => Einspritzventil.KvMax;

        [Display(Name = "VentilHeizkörperEditorViewModel_dP_Max",
            ResourceType = typeof(Resources),
            GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten",
            Order = 145)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual DruckVerlust? DruckVerlustMax => Einspritzventil.MaximalZulässigerDruckVerlust;

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The null-conditional chain leaves the flow rate null when the VorlaufSegment belongs
            // to no Teilstrecke.
            Teilstrecke ventilTeilstrecke =
                this.TryGetTeilstreckeVonEinbauteil(Einspritzventil.VorlaufSegment);
            VolumenstromVonVentilTeilstrecke = ventilTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
        }
    }
}

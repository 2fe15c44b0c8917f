/*
 * Shows the pressure loss and Kv value of a FußbodenheizungsRücklaufverschraubung as read-only
 * results. The flow rate of the Teilstrecke containing the screw fitting is looked up once in
 * OnSetModel and cached. Both properties combine that cached flow rate with the fitting's Kv
 * values to choose what to display.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class FußbodenheizungsRücklaufverschraubungEditorViewModel :
        BauteilMitBauteilIdPropertyEditorViewModel
    {
        protected Volumenstrom? VolumenstromVonVentilTeilstrecke;

        public new FußbodenheizungsRücklaufverschraubung Model =>
            (FußbodenheizungsRücklaufverschraubung)base.Model;

        [Display(Name = "FußbodenheizungsRücklaufverschraubungEditorViewModel_DruckVerlust",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 100)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlust
        {
            get
            {
                // Without an actual Kv value the loss is reported as zero, not as unknown. This
                // check comes before the flow check, so zero is shown even when the flow rate is
                // missing.
                if (!Model.Rücklaufverschraubung.KvIstWert.HasValue)
                {
                    return Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust.Zero;
                }

                if (!VolumenstromVonVentilTeilstrecke.HasValue)
                {
                    return null;
                }

                // For example, with a Kv value and a flow rate both present, the loss is computed
                // from the cached flow rate. With a Kv value but no flow rate, the result is null.
                return Model.Rücklaufverschraubung.BerechneDruckverlust(VolumenstromVonVentilTeilstrecke.Value);
            }
        }

        [Display(Name = "VolumenstromReglerEditorViewModel_Kv_Soll",
            ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten",
            Order = 115)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public string KvWertIst
        {
            get
            {
                // When a flow rate is known but no target Kv exists, the resource text
                // FußbodenheizungsRücklaufverschraubung_KvWert_offen is shown instead of a number,
                // even if an actual Kv is present.
                if (VolumenstromVonVentilTeilstrecke.HasValue)
                {
                    if (!Model.Rücklaufverschraubung.KvSollWert.HasValue)
                    {
                        return Resources.FußbodenheizungsRücklaufverschraubung_KvWert_offen;
                    }
                }

                if (Model.Rücklaufverschraubung.KvIstWert.HasValue)
                {
                    // Otherwise the actual Kv is formatted by the global Kv globalizer. When there
                    // is neither text nor Kv value, the result is null.
                    return KvWertM3HGlobalizer.Global.GetDisplayString(Model.Rücklaufverschraubung.KvIstWert.Value);
                }

                return null;
            }
        }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The lookup starts from the fitting itself. If no Teilstrecke is found, the
            // null-conditional chain leaves the flow rate null.
            Teilstrecke ventilTeilstrecke = this.TryGetTeilstreckeVonBauteil(Model.Rücklaufverschraubung);
            VolumenstromVonVentilTeilstrecke = ventilTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
        }
    }
}

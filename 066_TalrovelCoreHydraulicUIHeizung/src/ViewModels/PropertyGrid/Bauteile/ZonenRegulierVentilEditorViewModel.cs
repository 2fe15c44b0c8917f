/*
 * Property grid editor for a zone regulating valve. It computes the valve's pressure loss when the
 * property is read: it finds the section that holds the valve, takes that section's heating result
 * data, and passes the fluid, flow, temperature, pipe diameter and flow direction to the valve's
 * own calculation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class ZonenRegulierVentilEditorViewModel : BauteilMitZetaWertEditorViewModel
    {
        [Display(ResourceType = typeof(Resources), Name = "ZonenRegulierVentilEditorViewModel_DruckVerlust", GroupName = "ZonenRegulierVentilEditorViewModel_GroupName_Ventildaten")]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlust
        {
            get
            {
                // Looked up on every read, so the value follows the current network results
                // without caching.
                var t = base.TryGetTeilstreckeVonEinbauteil(BauteilMitBerechnetemZetaWert);
                HeizungsTeilstreckenErgebnis druckverlustErgebnis = t.AuslegungsFall.GetHeizungsDaten();

                // Returns null when there is no flow result, so the grid shows an empty value
                // instead of a number.
                if (druckverlustErgebnis.Volumenstrom == null)
                    return null;

                // AuslegungsTemperatur is unwrapped with .Value, so it must be set whenever a flow
                // value exists.
                return BauteilMitBerechnetemZetaWert.BerechneDruckverlust(druckverlustErgebnis.Fluid, druckverlustErgebnis.Volumenstrom.Value, t.AuslegungsTemperatur.Value, t.Rohr.Innendurchmesser,t.AuslegungsFließrichtung);
            }
        }
    }
}

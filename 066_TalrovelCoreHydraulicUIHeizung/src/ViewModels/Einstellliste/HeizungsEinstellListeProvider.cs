/*
 * Builds the entries of a heating settings list from a design result, one entry per adjustable
 * fitting or controller. It walks every section of the result and, for four kinds of fitting found
 * there, reads the section's design flow, computes the pressure loss at that flow when a flow
 * exists, and wraps the fitting's setting and Kv values in an EinstellbaresBauteilViewModel.
 * Differential pressure controllers are then collected from the result's whole component list,
 * with each one's section looked up to get its flow. The same material repository is handed to
 * every entry.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Einstellliste;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Einstellliste
{
    public class HeizungsEinstellListeProvider : IEinstellListeProvider
    {
        /// <summary>
        /// Not used here directly; it is only passed on to each created view model.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;

        public HeizungsEinstellListeProvider(IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
        }

        /// <summary>
        /// Result order is per section: Kv-adjustable valves, then injection valve segments, then
        /// flow regulators, then one-pipe valve segments. All differential pressure controllers
        /// follow after every section. A fitting matching several of these types gets one entry per
        /// matching type. An empty result gives an empty list.
        /// </summary>
        public IEnumerable<EinstellbaresBauteilViewModel> GetEinstellbareBauteile(IAuslegungsErgebnis auslegungsErgebnis)
        {
            var einstellbareBauteile = new List<EinstellbaresBauteilViewModel>();
            foreach (var teilstrecke in auslegungsErgebnis.AlleTeilstrecken)
            {
                foreach (var einbauteil in teilstrecke.Einbauteile.OfType<IAufKvWertEinstellbaresHeizungsVentil>())
                {
                    // When the section's heating data carries no flow, the pressure loss stays
                    // null instead of being calculated, and the null flow is still passed into the
                    // entry.
                    var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                    var druckverlust = volumenstrom is not null
                        ? einbauteil.BerechneDruckverlust(volumenstrom.Value, null)
                        : (DruckVerlust?)null;

                    einstellbareBauteile.Add(
                        new EinstellbaresBauteilViewModel(
                            einbauteil.HauptBauteil,
                            einbauteil.TryGetVentilEinstellung()?.GetEinstellungAsString("F1"),
                            einbauteil.KvIstWert,
                            einbauteil.KvSollWert,
                            einbauteil.KvMin,
                            einbauteil.KvMax,
                            _materialRepository,
                            druckverlust,
                            volumenstrom));
                }

                foreach (var einspritzventilSegment in teilstrecke.Einbauteile.OfType<EinspritzventilSegmentMitDruckverlust>())
                {
                    var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                    var druckverlust = volumenstrom is not null
                        ? einspritzventilSegment.BerechneDruckverlust(volumenstrom.Value, null)
                        : (DruckVerlust?)null;

                    // The entry describes the parent injection valve, not the segment, so the
                    // setting and Kv values are read from the parent while the pressure loss comes
                    // from the segment.
                    var einspritzventil = einspritzventilSegment.ParentBauteil;
                    einstellbareBauteile.Add(
                        new EinstellbaresBauteilViewModel(
                            einspritzventil,
                            einspritzventil.TryGetVentilEinstellung()?.GetEinstellungAsString("F1"),
                            einspritzventil.KvIstWert,
                            einspritzventil.KvSollWert,
                            einspritzventil.KvMin,
                            einspritzventil.KvMax,
                            _materialRepository,
                            druckverlust,
                            volumenstrom));
                }

                foreach (var volumenstromRegler in teilstrecke.Einbauteile.OfType<VolumenstromReglerBase>())
                {
                    var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                    var druckverlust = volumenstrom is not null
                        ? volumenstromRegler.BerechneDruckverlust(volumenstrom.Value, null)
                        : (DruckVerlust?)null;

                    // Only the Kv target value is available for flow regulators; the actual,
                    // minimum and maximum Kv arguments are passed as null.
                    einstellbareBauteile.Add(
                        new EinstellbaresBauteilViewModel(
                            volumenstromRegler.HauptBauteil,
                            volumenstromRegler.VentilEinstellung?.GetEinstellungAsString("F1"),
                            null,
                            volumenstromRegler.KvSollWert,
                            null,
                            null,
                            _materialRepository,
                            druckverlust,
                            volumenstrom));
                }

                foreach (var einrohrVentilDruckverlust in teilstrecke.Einbauteile.OfType<EinrohrVentilDruckverlustSegment>())
                {
                    // Direct cast: a parent that is not an EinrohrVentil throws
                    // InvalidCastException here.
                    var einrohrVentil = (EinrohrVentil)einrohrVentilDruckverlust.ParentBauteil;

                    var teilstreckenErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
                    var volumenstrom = teilstreckenErgebnis.Volumenstrom;
                    // This calculation also needs the fluid, design temperature, pipe inner
                    // diameter and flow direction. It is therefore only attempted when flow,
                    // design temperature and pipe are all present; a missing one gives a null
                    // pressure loss.
                    var druckverlust = volumenstrom is not null && teilstrecke.AuslegungsTemperatur.HasValue && teilstrecke.Rohr is not null
                        ? einrohrVentilDruckverlust.BerechneDruckverlust(
                            teilstreckenErgebnis.Fluid,
                            volumenstrom.Value,
                            teilstrecke.AuslegungsTemperatur!.Value,
                            teilstrecke.Rohr.Innendurchmesser,
                            teilstrecke.AuslegungsFließrichtung)
                        : (DruckVerlust?)null;

                    // The one-pipe valve's setting is passed unformatted, and all four Kv
                    // arguments are null.
                    einstellbareBauteile.Add(
                        new EinstellbaresBauteilViewModel(
                            einrohrVentil,
                            einrohrVentil.VentilEinstellung,
                            null,
                            null,
                            null,
                            null,
                            _materialRepository,
                            druckverlust,
                            volumenstrom));
                }
            }

            // Controllers come from the result's component list rather than from the sections, so
            // each controller gets one entry regardless of how many sections it touches.
            foreach (var differenzdruckRegler in auslegungsErgebnis.Bauteile.ToArray().OfType<DifferenzdruckRegler>())
            {
                // The flow for a controller is taken from the design case of the section returned
                // for that controller.
                var auslegungsfall = auslegungsErgebnis.GetTeilstrecke(differenzdruckRegler).AuslegungsFall;
                var volumenstrom = auslegungsfall.GetHeizungsDaten().Volumenstrom;

                var druckverlust = volumenstrom is not null
                    ? differenzdruckRegler.BerechneDruckverlust(volumenstrom.Value, null)
                    : (DruckVerlust?)null;

                // The setting is calculated by the controller rather than read from it.
                var drehzahlVentilEinstellung = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung();

                einstellbareBauteile.Add(
                    new EinstellbaresBauteilViewModel(
                        differenzdruckRegler,
                        drehzahlVentilEinstellung?.GetEinstellungAsString("F1") ?? "-",
                        differenzdruckRegler.KvIstWert,
                        differenzdruckRegler.KvSollWert,
                        differenzdruckRegler.KvMin,
                        differenzdruckRegler.KvMax,
                        _materialRepository,
                        druckverlust,
                        volumenstrom));
            }

            return einstellbareBauteile;
        }
    }
}

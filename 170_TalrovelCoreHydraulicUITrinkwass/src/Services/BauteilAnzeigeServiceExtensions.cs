/*
 * Extension methods that show a circulation circuit through IBauteilAnzeigeService by passing on
 * its sections. Show lets the caller choose zoom, and ShowError always zooms. Both mark the
 * sections as belonging to one flow path and go through a private helper that calls the service's
 * Show overload.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Services
{
    public static class BauteilAnzeigeServiceExtensions
    {
        public static void Show(this IBauteilAnzeigeService bauteilAnzeigeService, IZirkulationsKreis zirkulationsKreis, bool zoom)
        {
            bauteilAnzeigeService.ShowBauteileWithOptionalZoom(zirkulationsKreis, zoom, true);
        }

        public static void ShowError(this IBauteilAnzeigeService bauteilAnzeigeService, IZirkulationsKreis zirkulationsKreis)
        {
            bauteilAnzeigeService.ShowBauteileWithOptionalZoom(zirkulationsKreis, handlesBelongToSameFlowPath: true, zoom: true);
        }

        /// <summary>
        /// The null default for the flow-path flag is never used, since both callers pass true.
        /// </summary>
        private static void ShowBauteileWithOptionalZoom(this IBauteilAnzeigeService bauteilAnzeigeService, IZirkulationsKreis zirkulationsKreis, bool zoom, bool? handlesBelongToSameFlowPath = default(bool?))
        {
            // ToArray reads the sections once, before they are handed to the service.
            var teilstrecken = zirkulationsKreis.Teilstrecken.ToArray();
            bauteilAnzeigeService.Show(teilstrecken, handlesBelongToSameFlowPath, zoom);
        }
    }
}

/*
 * Picks the start connections for walking a heating return network. The base filter gets a return
 * navigator, and the start points are connections at thermal heat generators plus the return inlet
 * segment of single-pipe valves. Connections found inside a component are then narrowed down to
 * heating-water return.
 */
#region Using directives

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
#endregion Using directives

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
    public class HeizungsRücklaufAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
    {
        public HeizungsRücklaufAnschlussErmittlungsFilter()
            : base(new HeizungsRücklaufNavigator())
        {
            // Nothing
        }

        protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
        {
            // Both conditions must hold: the main component must be a heat generator, and the
            // installed part itself must belong to a thermal generator.
            var anschlussAmWärmeErzeuger = new System.Predicate<Anschluss>(anschluss => (anschluss.Einbauteil.HauptBauteil is IWärmeErzeuger)
                                                                                        && anschluss.Einbauteil.IstEinbauteilVonThermischerErzeuger());

            var anschlussVonAnschlussbaumEinrohrVentil = new System.Predicate<Anschluss>((Anschluss anschluss) =>
            {
                var ventil = anschluss.Einbauteil.HauptBauteil as EinrohrVentil;
                // Only the valve's return inlet segment counts; its other segments and any part
                // not owned by a single-pipe valve give false.
                return (ventil != null && anschluss.Einbauteil == ventil.RücklaufEingangsSegment);
            });

            return ErmittleAnfangsAnschlüsse(netzwerk, NetworkNavigator.BesuchbareMedien.ToArray(), anschlussAmWärmeErzeuger, anschlussVonAnschlussbaumEinrohrVentil);
        }

        protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
        {
            // Keeps only heating-water return connections from the base search, so circulation and
            // embedded-circuit connections are dropped here even though the navigator may visit
            // them.
            return SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true).Where(a => a.Medium == Medium.HeizwasserRücklauf);
        }
    }
}
